/*
 * Strips every occurrence of each listed character, with one Replace pass per character; an empty
 * list returns the input unchanged.
 */
using System;
using UnityEngine;


namespace Com.Garledor.Huanle.MJ
{
	public static class StringExtension
	{	
		public static string Fiter(this string old, char[] fiter)
		{
			for (int i = 0; i < fiter.Length; i++) 
			{
				old = old.Replace(fiter[i].ToString(), string.Empty);
			}
			return old;
		}
	}
}

/*
 * Formats integers as display strings: large counts are shortened with the Chinese units for 10^4
 * and 10^8, and small numbers are zero-padded.
 */
using UnityEngine;

namespace Com.Garledor.Huanle.MJ
{
	using Com.Garledor.GameLib.Utils;
	public static class IntExtension
	{
		public static string IntToCount(this ulong me)
		{
			if (me <=99999)
			{
				return me.ToString();
			}
			else if (me <= 99999999)
			{
				// Integer division runs before the cast, so the fraction is lost: 123456 becomes
				// 12, then "12万"; in the last branch, 150000000 gives "1亿".
				return ((double)(me / 10000)).ToString() + ("万");
			}
			else
			{
				return ((double)(me / 100000000)).ToString() + ("亿");
			}
		}
		
		public static string FormatToIndex(this int me)
		{
			if(me < 10)
			{
				return  "0"+me;
			}
			return me.ToString();
		}
		
		public static string FormatToOnLineCount(this uint me)
		{
			if(me < 10)
			{
				return "00"+me;
			}
			else if(me < 100)
			{
				return "0"+me;
			}
			return me.ToString();
		}
	}
}

/*
 * Shows the head sprite named by the mark's string form, or hides the sprite when that string is
 * empty.
 */
using UnityEngine;
using Identifier;

namespace Com.Garledor.GameLib.UI
{
	/// <summary>
	/// 头像基类
	/// </summary>
	public class MJUIHead : MJUIWidget
	{
		public MJUISprite spr_head;
		public MJUITexture tex_head;

		public void SetHeadWithMark(System.Object headMark)
		{
			var str = headMark.ToString();
			if (str == string.Empty)
			{
				spr_head.IsDispaly = false;
			}
			else
			{
				spr_head.IsDispaly = true;
				spr_head.SetSprite(str);
			}
		}
	}
}

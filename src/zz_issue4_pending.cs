/*
 * PENDING, to delete: holds two pieces that other branches own, so the pages build before them.
 * - UIAtlas.spriteMaterial (NGUI stand-in, issue9): delete the extension once UIAtlas has it.
 * - com.garledor.net.RoomProtocol (issue5): RoomProtocol.cs needs GamePageStackManager and
 *   GamePageStackManager needs RoomProtocol; delete this class when RoomProtocol.cs joins the build.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public static class PendingUIAtlas
{
	static readonly ConditionalWeakTable<UIAtlas, Material> materials = new ConditionalWeakTable<UIAtlas, Material>();
	extension(UIAtlas atlas) { public Material spriteMaterial { get { return materials.GetValue(atlas, a => new Material((Shader)null)); } } }
}

namespace com.garledor.net
{
	public class RoomProtocol
	{
		static RoomProtocol instance;
		public static RoomProtocol GetInstance() { return instance ?? (instance = new RoomProtocol()); }
		public void turnOffCheckHeart() { }
		public void turnOnCheckHeartForOnApplicationPause() { }
	}
}

/*
 * PENDING, to delete: holds a piece that another branch owns, so the pages build before it.
 * - UIAtlas.spriteMaterial (NGUI stand-in, issue9): delete the extension once UIAtlas has it.
 */
using System.Runtime.CompilerServices;
using UnityEngine;

public static class PendingUIAtlas
{
	static readonly ConditionalWeakTable<UIAtlas, Material> materials = new ConditionalWeakTable<UIAtlas, Material>();
	extension(UIAtlas atlas) { public Material spriteMaterial { get { return materials.GetValue(atlas, a => new Material((Shader)null)); } } }
}

/// <summary>
/// 网的种类
/// </summary>
public enum NetKind
{
    NET_KIND_2 = 0,
    NET_KIND_3,
    NET_KIND_4
}

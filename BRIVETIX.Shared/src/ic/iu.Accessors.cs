namespace ic;

/// <summary>
/// Accessors that callers use and iu.cs lacks. Each reads its own slot of the hidden table, like the
/// others do; the table's data is not part of this repository.
/// </summary>
internal partial class iu
{
 // The cache is created empty, so an entry that was never filled reads as null.
 static iu() => lk = new string[523];

 public static string eA() => lk[468];
 public static string ea() => lk[469];
 public static string eB() => lk[470];
 public static string eb() => lk[471];
 public static string eC() => lk[472];
 public static string ec() => lk[473];
 public static string eD() => lk[474];
 public static string ed() => lk[475];
 public static string eE() => lk[476];
 public static string ee() => lk[477];
 public static string eF() => lk[478];
 public static string ef() => lk[479];
 public static string eG() => lk[480];
 public static string eg() => lk[481];
 public static string eH() => lk[482];
 public static string eh() => lk[483];
 public static string eI() => lk[484];
 public static string ei() => lk[485];
 public static string eJ() => lk[486];
 public static string ej() => lk[487];
 public static string eK() => lk[488];
 public static string ek() => lk[489];
 public static string eL() => lk[490];
 public static string el() => lk[491];
 public static string eM() => lk[492];
 public static string em() => lk[493];
 public static string eN() => lk[494];
 public static string en() => lk[495];
 public static string eO() => lk[496];
 public static string eo() => lk[497];
 public static string eP() => lk[498];
 public static string ep() => lk[499];
 public static string eQ() => lk[500];
 public static string eq() => lk[501];
 public static string eR() => lk[502];
 public static string er() => lk[503];
 public static string eS() => lk[504];
 public static string es() => lk[505];
 public static string eT() => lk[506];
 public static string et() => lk[507];
 public static string eU() => lk[508];
 public static string eu() => lk[509];
 public static string eV() => lk[510];
 public static string ev() => lk[511];
 public static string eW() => lk[512];
 public static string ew() => lk[513];
 public static string eX() => lk[514];
 public static string ex() => lk[515];
 public static string eY() => lk[516];
 public static string ey() => lk[517];
 public static string eZ() => lk[518];
 public static string ez() => lk[519];
 public static string FA() => lk[520];
 public static string Fa() => lk[521];
 public static string FB() => lk[522];
}

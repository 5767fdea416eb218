// The ten score counters that adamcarp advances; each keeps a static count, as Para does.
public class olsay { public static int skor; public static void skorver () { skor = skor + 1; } }
/// <summary>
/// skorver2 raises only olsay2.skor. Each class below has the same shape with its own static
/// counter, so one call never moves another class's count.
/// </summary>
public class olsay2 { public static int skor; public static void skorver2 () { skor = skor + 1; } }
public class olsay3 { public static int skor; public static void skorver3 () { skor = skor + 1; } }
public class olsay4 { public static int skor; public static void skorver4 () { skor = skor + 1; } }
public class olsay5 { public static int skor; public static void skorver5 () { skor = skor + 1; } }
public class olsay6 { public static int skor; public static void skorver6 () { skor = skor + 1; } }
public class olsay7 { public static int skor; public static void skorver7 () { skor = skor + 1; } }
public class olsay8 { public static int skor; public static void skorver8 () { skor = skor + 1; } }
public class olsay9 { public static int skor; public static void skorver9 () { skor = skor + 1; } }
/// <summary>
/// Nothing here resets a count, so each one lasts for the whole process. Callers read it before and
/// after to see how much it moved.
/// </summary>
public class olsay10 { public static int skor; public static void skorver10 () { skor = skor + 1; } }

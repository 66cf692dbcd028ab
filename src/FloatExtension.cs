/*
 * Rounds a float toward negative infinity: 2.9 gives 2 and -1.5 gives -2.
 */
using UnityEngine;


public static class FloatExtension
{
   public static int FloatToInt(this float me)
   {
       return Mathf.FloorToInt(me);
   }
}

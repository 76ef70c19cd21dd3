/*
 * TOP aliases LEFT at zero and BOTTOM aliases RIGHT at two, all internal.
 */
namespace SDK.Lib
{
   internal enum WindowAnchor
   {
     LEFT = 0,
     CENTER = 1,
     RIGHT = 2,
     TOP = 0,
     BOTTOM = 2,
   }
}

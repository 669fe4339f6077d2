/*
 * Static accessors that return fixed numeric identifiers: one resource ID wrapped as an IntPtr,
 * and two short control IDs.
 */
using System;
using System.Windows.Forms;

namespace Suitcase.AgentInterface
{
     public class Win32Resources
     {
         public static unsafe IntPtr GetMissingFontResourceID()
         {
             return (IntPtr)101;
         }

         public static short GetMissingFontCheckboxID()
         {
             return 1001;
         }

         public static short GetMissingFontInstructionsID()
         {
             return 1002;
         }

     }
}

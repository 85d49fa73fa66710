/*
 * Declares an empty class exposed to COM with an automatically generated dual interface.
 */
using System.Runtime.InteropServices;

namespace talnovik
{
    [ComVisible(true)]
    [ClassInterface(ClassInterfaceType.AutoDual)]
    public class BridgeAnotherClass
    {
    }
}

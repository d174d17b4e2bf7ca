// Stand-in for InputSimulator (WindowsInput.Native.VirtualKeyCode): the Windows virtual-key codes
// the project sends.
namespace WindowsInput.Native
{
    public enum VirtualKeyCode
    {
        ESCAPE = 0x1B
    }
}

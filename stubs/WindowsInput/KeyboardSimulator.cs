// Stand-in for InputSimulator (WindowsInput.KeyboardSimulator), which presses keys in the window
// that has the focus: a device, not rebuilt. There is no keyboard here, so a key press does nothing.
namespace WindowsInput
{
    using WindowsInput.Native;

    public class KeyboardSimulator : IKeyboardSimulator
    {
        public IKeyboardSimulator KeyPress(VirtualKeyCode keyCode)
        {
            return this;
        }
    }
}

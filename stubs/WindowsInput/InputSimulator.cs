// Stand-in for InputSimulator (WindowsInput.InputSimulator), which sends simulated keystrokes to
// the window that has the focus: a device, not rebuilt.
namespace WindowsInput
{
    public class InputSimulator
    {
        public IKeyboardSimulator Keyboard { get; } = new KeyboardSimulator();
    }
}

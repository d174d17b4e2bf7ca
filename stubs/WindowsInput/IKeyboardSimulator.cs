// Stand-in for InputSimulator (WindowsInput.IKeyboardSimulator): a device, not rebuilt.
namespace WindowsInput
{
    using WindowsInput.Native;

    public interface IKeyboardSimulator
    {
        IKeyboardSimulator KeyPress(VirtualKeyCode keyCode);
    }
}

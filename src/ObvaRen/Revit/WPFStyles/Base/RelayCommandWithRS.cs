/*
 * Wraps an action and an optional predicate as a WPF ICommand. CanExecuteChanged raises nothing
 * itself: it hands each subscriber to CommandManager.RequerySuggested.
 */
namespace ObvaRen.Revit.WPFStyles.Base
{
    using System;
    using System.Windows.Input;

    /// <summary>
    /// A command that runs an action; WPF asks CanExecute again whenever the CommandManager
    /// suggests a requery ("RS").
    /// </summary>
    public class RelayCommandWithRS : ICommand
    {
        private readonly Action<object> _execute;
        private readonly Predicate<object> _canExecute;

        public RelayCommandWithRS(Action<object> execute, Predicate<object> canExecute = null)
        {
            // A null action fails at construction, not at the first Execute.
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public event EventHandler CanExecuteChanged
        {
            add { CommandManager.RequerySuggested += value; }
            remove { CommandManager.RequerySuggested -= value; }
        }

        public bool CanExecute(object parameter)
        {
            // With no predicate the command is always enabled. Otherwise the predicate receives
            // the binding's command parameter.
            return _canExecute == null || _canExecute(parameter);
        }

        public void Execute(object parameter)
        {
            _execute(parameter);
        }
    }
}

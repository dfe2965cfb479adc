// Заглушка для Prism 4 (Microsoft.Practices.Prism), которой здесь не достать:
// только то, что вызывают NavInfrastructure и пример.
using System;
using System.Collections.Generic;
using System.Windows.Input;

namespace Microsoft.Practices.Prism.Commands
{
    /// <summary>
    /// Команда, исполняющая переданный делегат
    /// </summary>
    public class DelegateCommand : ICommand
    {
        private Action _executeMethod;

        public DelegateCommand(Action executeMethod)
        {
            _executeMethod = executeMethod;
        }

        // Команда доступна всегда, поэтому ее доступность не меняется.
        event EventHandler ICommand.CanExecuteChanged
        {
            add { }
            remove { }
        }

        bool ICommand.CanExecute(object parameter)
        {
            return true;
        }

        void ICommand.Execute(object parameter)
        {
            _executeMethod();
        }
    }

    /// <summary>
    /// Команда, исполняющая все зарегистрированные в ней команды
    /// </summary>
    public class CompositeCommand : ICommand
    {
        private List<ICommand> _registeredCommands = new List<ICommand>();

        /// <summary>
        /// Добавляет команду в композитную команду
        /// </summary>
        public void RegisterCommand(ICommand command)
        {
            _registeredCommands.Add(command);
        }

        /// <summary>
        /// Убирает команду из композитной команды
        /// </summary>
        public void UnregisterCommand(ICommand command)
        {
            _registeredCommands.Remove(command);
        }

        // Команда доступна всегда, поэтому ее доступность не меняется.
        event EventHandler ICommand.CanExecuteChanged
        {
            add { }
            remove { }
        }

        bool ICommand.CanExecute(object parameter)
        {
            // This returns true even with no registered commands; Prism's CompositeCommand returns
            // false when none can execute.
            return true;
        }

        /// <summary>
        /// Исполняет все зарегистрированные команды; команда может снять себя
        /// с регистрации во время исполнения, поэтому обходится копия списка
        /// </summary>
        public void Execute(object parameter)
        {
            foreach (ICommand command in _registeredCommands.ToArray())
            {
                command.Execute(parameter);
            }
        }
    }
}

using Microsoft.Practices.Prism.Commands;

namespace NavInfrastructure
{
    //Общий класс команд для обработки команд  через композитную команду
    public static class GlobalCommand
    {
        /// <summary>
        /// Running this runs every registered command. Each ViewModelBase adds its own
        /// KillingCommand.
        /// </summary>
        public static CompositeCommand CloseAllDocumets = new CompositeCommand();
    }
}

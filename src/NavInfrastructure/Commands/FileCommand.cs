/*
 * Defines three custom routed commands with Alt shortcuts, and BindCommands attaches handlers for
 * them and for five standard ApplicationCommands to a host window. Most availability checks find
 * the window, then read the element that has logical focus in it. They compare that element's
 * exact runtime type against ListTypesSave or ListTypesPrint, which the static constructor fills.
 * Print preview passes the focused control's document to a window type, named by the command
 * parameter and created by reflection. New, Open, Save, SaveAll, Properties and Help only show a
 * message box when executed; SendToMail does so only when a text box has focus.
 */
using System;
using System.Linq;
using System.Windows.Input;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Documents;
using System.IO.Packaging;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Reflection;
using System.Runtime.Remoting;
using Microsoft.Practices.Prism.Regions;
using CommonServiceLocator;

namespace NavInfrastructure
{
    /// <summary>
    /// Класс команд для файлового интерфейса
    /// </summary>
    public static class FileCommand
    {
        /// <summary>
        /// These are created once in the static constructor, and the private setters keep other
        /// code from replacing the instances that BindCommands binds handlers to.
        /// </summary>
        public static RoutedUICommand Open { get; private set; }
        public static RoutedUICommand SaveAll { get; private set; }
        public static RoutedUICommand SendToMail { get; private set; }

        /// <summary>
        /// These are the fixed array lengths. Only the first five print slots and the first save
        /// slot are filled; the rest stay null, which Contains never matches because GetType()
        /// never returns null.
        /// </summary>
        public const int LIST_TYPE_PRINT_PREVIEV_COUNT = 8;
        public const int LIST_TYPE_SAVE_COUNT = 8;
 
        private static Type[] _ListTypesSave;
        private static Type[] _ListTypesPrint;

        static FileCommand()
        {
            //команда отправки по почте
            SendToMail =new RoutedUICommand("SendToMail","SendToMail",typeof(FileCommand),
                 new InputGestureCollection(new[] { new KeyGesture(Key.E, ModifierKeys.Alt) }));
           
            //команда сохранения всех документов
            SaveAll = new RoutedUICommand("SaveAll", "SaveAll", typeof(FileCommand),
                new InputGestureCollection(new[] { new KeyGesture(Key.D, ModifierKeys.Alt) }));

            //команда открытия
            Open = new RoutedUICommand("Open","Open",typeof(FileCommand),
                new InputGestureCollection(new[] { new KeyGesture(Key.O, ModifierKeys.Alt)}));

            //инициализация списка типов для команды разрешенной только для целевых объектов 
            //с фиксированым содержимым
            ListTypesPrint = new Type[LIST_TYPE_PRINT_PREVIEV_COUNT];
            // Entries are compared by exact type, so a control derived from one of these types
            // does not enable print preview.
            ListTypesPrint[0] = typeof(FlowDocumentScrollViewer);
            ListTypesPrint[1] = typeof(RichTextBox);
            ListTypesPrint[2] = typeof(FixedDocument);
            ListTypesPrint[3] = typeof(FlowDocumentReader);
            ListTypesPrint[4] = typeof(FlowDocumentPageViewer);

            //инициализация списка типов для команды, которая может быть разрешена 
            //только для целевых объектов изменяемого содержимого
            ListTypesSave = new Type[LIST_TYPE_SAVE_COUNT];
            // RichTextBox is the only saving type, so Save is enabled only while a RichTextBox
            // itself has focus, and SaveAll also requires a view in the main region.
            ListTypesSave[0] = typeof(RichTextBox);
        }
        
        /// <summary>
        /// Получает или задает список типов, разрешенных для сохранения
        /// </summary>
        public static Type[] ListTypesSave
        {
            get { return _ListTypesSave; }
            set { _ListTypesSave = value; }
        }

        /// <summary>
        /// Получает или задает список типов, разрешенных для предварительного просмотра
        /// </summary>
        public static Type[] ListTypesPrint 
        {
            get { return _ListTypesPrint; }
            set { _ListTypesPrint = value; }
        }

        /// <summary>
        /// Привязывает команды в качестве командного обработчика
        /// для переданного окна
        /// </summary>
        /// <param name="hostWindow">Окно для обработки команд</param>
        public static void BindCommands(Window hostWindow)
        {
            // A null window is ignored without error, and no bindings are registered.
            if (hostWindow == null)
                return;

            //Код обработки команды отправки по почте
            hostWindow.CommandBindings.Add(
                    new CommandBinding(SendToMail, OnSendToMailCommandExecuted, OnSendToMailCommandCanExecute));

            //Код обработки команды сохранения всех документов
            hostWindow.CommandBindings.Add(
                    new CommandBinding(SaveAll, OnSaveAllCommandExecuted, OnSaveAllCommandCanExecute));

            //Код обработки команды открытия
            hostWindow.CommandBindings.Add(
                   new CommandBinding(Open, OnOpenCommandExecuted, OnOpenCommandCanExecute));

            //Код обработки команды сохранения
            hostWindow.CommandBindings.Add(
                    new CommandBinding(ApplicationCommands.Save, OnSaveCommandExecuted, OnSaveCommandCanExecute));

            //Код обработки команды помощи
            hostWindow.CommandBindings.Add(
                    new CommandBinding(ApplicationCommands.Help, OnHelpCommandExecuted, OnHelpCommandCanExecute));

            //Код обработки команды свойства
            hostWindow.CommandBindings.Add(
                    new CommandBinding(ApplicationCommands.Properties, OnPropertiesCommandExecuted, OnPropertiesCommandCanExecute));

            //Код обработки команды нового
            hostWindow.CommandBindings.Add(
                    new CommandBinding(ApplicationCommands.New, OnNewCommandExecuted, OnNewCommandCanExecute));

            //Код обработки команды предварительного просмотра при печати
            hostWindow.CommandBindings.Add(
                    new CommandBinding(ApplicationCommands.PrintPreview, OnPrintPreviewCommandExecuted, OnPrintPreviewCommandCanExecute));
        }

        #region New

        /// <summary>
        /// This shows a message box, and its CanExecute partner always reports true, so New is
        /// always available; Open below behaves the same way.
        /// </summary>
        private static void OnNewCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("New Excuted!");
        }

        private static void OnNewCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion

        #region Open

        private static void OnOpenCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Open Excuted!");
        }

        private static void OnOpenCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion

        #region Save

        private static void OnSaveCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Save Excuted!");
        }

        private static void OnSaveCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // CanExecute starts as false, so a window with no focused element leaves Save
            // disabled.
            e.CanExecute = false;

            // The sender is the element that owns the CommandBinding, normally the host window
            // passed to BindCommands; otherwise the window is found by walking up the visual tree.
            Window window = sender as Window;

            if (window == null)
                window = CommandHelper.GetTopWindow(sender as DependencyObject);

            // GetFocusedElement returns the logical focus inside the window's focus scope, which
            // is null when nothing has been focused yet.
            IInputElement item = FocusManager.GetFocusedElement(window);
            if (item != null)
            {
                // The check uses the runtime type: a focused RichTextBox gives true, while a plain
                // TextBox gives false.
                e.CanExecute = ListTypesSave.Contains(item.GetType());
            }
        }

        #endregion

        #region Save All

        private static void OnSaveAllCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("SaveAll Excuted!");
        }

        private static void OnSaveAllCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The region manager comes from the service locator, so the container must be
            // configured before this check runs.
            IRegionManager regionManager = ServiceLocator.Current.GetInstance<IRegionManager>();
            // The focus test runs only when the main region holds at least one view; with no
            // views, CanExecute is never assigned and keeps its default of false.
            if (regionManager.Regions.FirstOrDefault(r => r.Name == (NameRegions.MainRegion)).Views.Count() > 0)
            {
                e.CanExecute = false;
                
                Window window = sender as Window;

                if (window == null)
                    window = CommandHelper.GetTopWindow(sender as DependencyObject);

                IInputElement item = FocusManager.GetFocusedElement(window);
                if (item != null)
                {
                    e.CanExecute = ListTypesSave.Contains(item.GetType());
                }
                
            }   
        }

        #endregion

        #region PrintPreview

        private static void OnPrintPreviewCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Window window = sender as Window;

            if (window == null)
                window = CommandHelper.GetTopWindow(sender as DependencyObject);

            // The focused element is also held as dynamic so that its Document property can be
            // read without knowing which listed control type it is.
            IInputElement targetItem = FocusManager.GetFocusedElement(window);
            dynamic item = targetItem;
            // Matching uses exact type equality, the same rule the CanExecute check uses to enable
            // the command.
            Type itemType = ListTypesPrint.FirstOrDefault(type=>type == targetItem.GetType());
            if(itemType != null)
            {
                // The runtime binder resolves Document on the actual control (for example
                // RichTextBox.Document) and converts the result to FrameworkContentElement.
                FrameworkContentElement fceItem = item.Document;

                // Both a document and a command parameter are needed, because the parameter's
                // string form is the full name of the preview window type to create.
                if (fceItem != null && e.Parameter != null)
                {
                    try
                    {
                        // The type is looked up in the assembly that defines the sender's type and
                        // created in the current domain through its public constructor, with the
                        // document as the single argument; the result comes back wrapped in an
                        // ObjectHandle.
                        ObjectHandle handle =
                        Activator.CreateInstance(AppDomain.CurrentDomain, Assembly.GetAssembly(sender.GetType()).FullName, e.Parameter.ToString(), false,
                                                            BindingFlags.Instance | BindingFlags.CreateInstance | BindingFlags.Public,
                                                            null, new object[] { fceItem }, null, null);

                        // Come back to local application domain
                        Window newWindow = (Window)handle.Unwrap();
                        // ShowDialog blocks until the preview window closes, so the command
                        // handler does not return before then.
                        newWindow.ShowDialog();
                    }
                    catch (Exception ex)
                    {
                        // Any failure while creating or showing the window surfaces as
                        // InvalidOperationException carrying the original message.
                        throw new InvalidOperationException(ex.Message);
                    }
                }
            }
        }

        private static void OnPrintPreviewCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // The command is enabled only when the focused element's exact type is in
            // ListTypesPrint; otherwise it stays false.
            e.CanExecute = false;

            Window window = sender as Window;
            
            if (window == null)
                window = CommandHelper.GetTopWindow(sender as DependencyObject);

            IInputElement item = FocusManager.GetFocusedElement(window);
            if (item != null)
            {
                e.CanExecute = ListTypesPrint.Contains(item.GetType());
            }
        }
        #endregion

        #region SendToMail

        private static void OnSendToMailCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            Window window = sender as Window;

            if (window == null)
                window = CommandHelper.GetTopWindow(sender as DependencyObject);

            IInputElement item = FocusManager.GetFocusedElement(window);
            // Any TextBoxBase qualifies, including RichTextBox; any other focused element makes
            // execution do nothing.
            TextBoxBase textBox = item as TextBoxBase;
            if (textBox != null)
            {
                try
                {
                    MessageBox.Show("SendToMail Excuted!");
                }
                catch (Exception ex)
                {
                    throw new InvalidOperationException(ex.Message);
                }
            }
        }

        private static void OnSendToMailCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = false;

            Window window = sender as Window;

            if (window == null)
                window = CommandHelper.GetTopWindow(sender as DependencyObject);

            IInputElement item = FocusManager.GetFocusedElement(window);
            TextBoxBase textBox = item as TextBoxBase;
            if (textBox != null)
            {
                // A disabled text box keeps the command off even while it has focus.
                e.CanExecute = textBox.IsEnabled;
            }
        }
        #endregion

        #region Properties

        private static void OnPropertiesCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Properties Excuted!");
        }

        private static void OnPropertiesCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            // Properties and Help are always available, and executing either one only shows a
            // message box.
            e.CanExecute = true;
        }

        #endregion

        #region Help

        private static void OnHelpCommandExecuted(object sender, ExecutedRoutedEventArgs e)
        {
            MessageBox.Show("Help Excuted!");
        }

        private static void OnHelpCommandCanExecute(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        #endregion
    }
}

/*
 * Shows a preview of a flow document in the window's viewer, and prints the document it was given
 * when the print button's handler fires.
 */
using System.Windows;
using System.Windows.Documents;
using NavInfrastructure;

namespace Shell
{
    /// <summary>
    /// Окно предварительного просмотра, которое создает команда PrintPreview
    /// </summary>
    public partial class PrintPreviewWindow : Window
    {
        private FrameworkContentElement _document;

        public PrintPreviewWindow(FrameworkContentElement document)
        {
            InitializeComponent();
            _document = document;
            // The cast throws for any element that is not a FlowDocument, so only flow documents
            // can be previewed.
            this.Viewer.Document = PrinterDocument.ShowPrintPreview((FlowDocument)document);
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            PrinterDocument.PrintDocument(_document);
        }
    }
}

/*
 * Offers two printing paths for WPF documents. One converts a FlowDocument into an in-memory XPS
 * fixed document sequence for preview; the other sends any paginated document to the printer
 * chosen in the print dialog.
 */
using System;
using System.Windows.Documents;
using System.IO;
using System.IO.Packaging;
using System.Windows.Xps.Packaging;
using System.Windows.Xps.Serialization;
using System.Windows.Controls;
using System.Windows;

namespace NavInfrastructure
{
    public static class PrinterDocument
    {
        public static IDocumentPaginatorSource ShowPrintPreview(FlowDocument document)
        {
            // Guard clause
            if (document == null)
                throw new ArgumentNullException("document");

            //FlowDocument最大化
            document.ColumnWidth = double.PositiveInfinity;

            //MemoryStreamオブジェクト
            MemoryStream ms = new MemoryStream();

            Uri uri = new Uri("pack://temp.xps");

            //PackageStoreクリア
            Package package = PackageStore.GetPackage(uri);
            // The package is kept in PackageStore under one fixed URI. A package left from a
            // previous call is removed first, because adding a second package under the same URI
            // fails.
            if (package != null)
            {
                PackageStore.RemovePackage(uri);
            }

            //Package作成
            package = Package.Open(ms, FileMode.Create, FileAccess.ReadWrite);

            //Package登録
            PackageStore.AddPackage(uri, package);

            //XPS ドキュメント作成
            XpsDocument xpsDocument = new XpsDocument(package, CompressionOption.SuperFast, uri.OriginalString);

            //XPS シリアライズマネージャー作成
            XpsSerializationManager serializationManager =
                    new XpsSerializationManager(new XpsPackagingPolicy(xpsDocument), false);

            // Serializing the paginator writes the laid-out pages into the XPS package; the stream
            // and the package stay open after the method returns.
            serializationManager.SaveAsXaml(((IDocumentPaginatorSource)document).DocumentPaginator);

            return xpsDocument.GetFixedDocumentSequence();
        }

        public static void PrintDocument(FrameworkContentElement document)
        {
            //準備
            PrintDialog pd = new PrintDialog();

            //印刷OK
            if (pd.ShowDialog().Value == true)
            {
                // The document must also implement IDocumentPaginatorSource, and its Name is
                // passed as the print job description.
                pd.PrintDocument(((IDocumentPaginatorSource)document).DocumentPaginator, document.Name);
            }
        }
         
    }
}

using System;
using System.Windows.Data;
using System.Windows.Media.Imaging;
using System.Windows.Controls;

namespace NavInfrastructure
{
    public class StringToImage : IValueConverter
    {
        // Summary:
        //     Получает экземпляр StringToImage по умолчанию.
        public static StringToImage Default
        {
            get { return defaultInstance; }
        }

        // Summary:
        //     Преобразует путь к изображению в Image.
        public object Convert(object value, Type targetType,
                              object parameter, System.Globalization.CultureInfo culture)
        {
            string pathImageSource = (string)value;
            // The else belongs to the inner if. An empty path uses the parameter when one is
            // given, otherwise the folder icon.
            if (string.IsNullOrEmpty(pathImageSource))
                if (parameter != null)
                    pathImageSource = parameter as string;
                else
                    pathImageSource = @"/NavInfrastructure;component/Images/folder.png";

            // A new Image is built on every call because a WPF element can have only one parent.
            // The path is always read as a relative URI, and the size is fixed at 20x20.
            return new Image
            {
                Source = new BitmapImage(new System.Uri(pathImageSource, System.UriKind.Relative)),
                Height = 20,
                Width = 20,
            };
        }

        // Summary:
        //     Метод выбрасывает исключение NotSupportedException,
        //     так как в реальности нам не требуется обратная конвертация из Image
        //     в путь к изображению на диске.
        public object ConvertBack(object value, Type targetType, 
                                  object parameter, System.Globalization.CultureInfo culture)
        {
            throw new NotSupportedException();
        }
        
        /// <summary>
        /// A static initializer, so it runs before Default can be read even though it is declared
        /// last.
        /// </summary>
        private static readonly StringToImage defaultInstance = new StringToImage();
    }

}

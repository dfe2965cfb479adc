using System;
using System.Windows.Data;
using System.Globalization;

namespace NavInfrastructure
{
	// Summary:
	//     Преобразует значение типа Double в его процентное значение.
	public class DoubleToPrecentConverter : IValueConverter
	{
		/// <summary>
		/// One shared instance. The converter keeps no state, so it can be reused across bindings.
		/// </summary>
		private static readonly DoubleToPrecentConverter defaultInstance = new DoubleToPrecentConverter();

		// Summary:
		//     Получает экземпляр конвертора по умолчанию.
		public static DoubleToPrecentConverter Default
		{
			get { return defaultInstance; }
		}

		// Summary:
		//     Возвращает процентное значение для переданного значения value.          
		public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Fraction to percent, for example 0.25 becomes 25. The value must be a boxed double,
			// otherwise the cast throws.
			return (double)value * 100;
		}

		// Summary:
		//     Возвращает десяичное значение для переданного процентного значения value.         
		public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
		{
			// Percent back to fraction, for example 25 becomes 0.25.
			return (Double)value / 100.00;
		}
	}

	
}

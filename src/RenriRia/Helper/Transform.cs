using System.Collections;
using System.Globalization;

namespace RenriRia.Helper
{
    internal static class Transform
    {
        /// <summary>
        /// The public non-null properties as name=value pairs joined by '&amp;': a list gives one
        /// pair per item, an enum its number.
        /// </summary>
        internal static string ToQueryString(object data)
        {
            if (data == null)
            {
                return "";
            }
            var pairs = new List<string>();
            foreach (var property in data.GetType().GetProperties())
            {
                var value = property.GetValue(data);
                var values = value is IEnumerable items && value is not string ? items.Cast<object>() : new[] { value };
                foreach (var item in values.Where(v => v != null))
                {
                    var text = item is Enum ? Convert.ToInt64(item, CultureInfo.InvariantCulture).ToString(CultureInfo.InvariantCulture)
                        : Convert.ToString(item, CultureInfo.InvariantCulture);
                    pairs.Add(property.Name + "=" + Utils.UrlEncode(text ?? ""));
                }
            }
            return string.Join("&", pairs);
        }
    }
}

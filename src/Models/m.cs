namespace LanriVex_ver_1._0.Models
{
    /// <summary>
    /// Carries one value to the page as JSON: { "Value": ... }.
    /// </summary>
    public class m<T>
    {
        public m(T value)
        {
            Value = value;
        }
    
        public T Value { get; set; }
    }
}

namespace LanriVex_ver_1._0.Models
{
    /// <summary>
    /// Carries one value to the page as JSON: { "Value": ... }.
    /// </summary>
    public class Value_Model<T>
    {
        public Value_Model(T value)
        {
            Value = value;
        }
    
        public T Value { get; set; }
    }
}

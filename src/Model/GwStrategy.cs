/*
 * Holds a named strategy with its word list and pattern list as text.
 */
namespace Model
{
    public class GwStrategy
    {
        public int StrategyId { get; set; }
        public string StrategyName { get; set; }
        public string WordList { get; set; }
        public string PatternList { get; set; }
    }
}

/*
 * Reads and writes content strategies in gw_strategy. One Map serves paged lists and single
 * lookups, and the two hasName overloads support name checks before insert or update. Lookup and
 * delete match the id as text, so the caller's string id is compared without conversion.
 */
using System.Collections.Generic;
using System.Linq;
using Model;

namespace Dao
{
    /// <summary>内容策略</summary>
    public class GwStrategyDao : BaseDao
    {
        private static GwStrategy Map(Common.DataRowReader r)
        {
            return new GwStrategy
            {
                StrategyId = r.GetInt("strategy_id"),
                StrategyName = r.GetString("strategy_name"),
                WordList = r.GetString("word_list"),
                PatternList = r.GetString("pattern_list")
            };
        }

        /// <summary>按编号、名称（模糊）分页查询，空值不过滤</summary>
        public List<GwStrategy> LoadInfoList(string strategyId, string strategyName, out int recordCount, int pageSize, int pageIndex)
        {
            // An empty strategyId or strategyName switches that filter off; recordCount is filled
            // by QueryPage.
            return QueryPage(@"select * from gw_strategy
                where (@strategyId = '' or strategy_id::text = @strategyId) and (@strategyName = '' or strategy_name like '%' || @strategyName || '%')
                order by strategy_id",
                Map, out recordCount, pageSize, pageIndex, "strategyId", strategyId ?? "", "strategyName", strategyName ?? "");
        }

        public GwStrategy getObjById(string strategyId)
        {
            return QueryList("select * from gw_strategy where strategy_id::text = @strategyId", Map, "strategyId", strategyId ?? "").FirstOrDefault();
        }

        public bool delById(string strategyId)
        {
            // True when at least one row was deleted, so an unknown id gives false.
            return Execute("delete from gw_strategy where strategy_id::text = @strategyId", "strategyId", strategyId ?? "") > 0;
        }

        public bool hasName(string strategyName)
        {
            // Passing "" as the id excludes nothing, since an integer strategy_id never renders as
            // empty text; any strategy with the name counts.
            return hasName(strategyName, "");
        }

        /// <summary>名称是否已被编号不是 strategyId 的策略使用</summary>
        public bool hasName(string strategyName, string strategyId)
        {
            // When renaming strategy 7, hasName(name, "7") ignores strategy 7's own row, so
            // keeping the same name is not reported as taken.
            return (bool)Scalar("select exists (select 1 from gw_strategy where strategy_name = @strategyName and strategy_id::text <> @strategyId)",
                "strategyName", strategyName ?? "", "strategyId", strategyId);
        }

        public bool InsertInfo(GwStrategy strategy)
        {
            return Execute("insert into gw_strategy (strategy_name, word_list, pattern_list) values (@name, @wordList, @patternList)",
                "name", strategy.StrategyName, "wordList", strategy.WordList, "patternList", strategy.PatternList) > 0;
        }

        public bool UpdateInfo(GwStrategy strategy)
        {
            // Matches the numeric strategy_id directly, unlike the text comparisons used in the
            // other methods.
            return Execute("update gw_strategy set strategy_name = @name, word_list = @wordList, pattern_list = @patternList where strategy_id = @id",
                "name", strategy.StrategyName, "wordList", strategy.WordList, "patternList", strategy.PatternList, "id", strategy.StrategyId) > 0;
        }
    }
}

/*
 * Product lookups over gw_product, plus the product class list. The list queries share one Select
 * text and the Map function, and the export query returns a raw DataTable with its own column
 * list.
 */
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Model;

namespace Dao
{
    public class GwProductDao : BaseDao, IGwProductDAO, IGwProductTemplateDAO, IGwTemplateDAO
    {
        private const string Select = "select id, name, is_default from gw_product";

        /// <summary>
        /// Shared by all three list queries; the class query supplies is_default as a constant 0,
        /// so the same mapper fits gw_product_class rows.
        /// </summary>
        private static GwProduct Map(Common.DataRowReader r)
        {
            return new GwProduct { id = r.GetInt("id"), name = r.GetString("name"), is_default = r.GetInt("is_default") };
        }

        public List<GwProduct> getGwProductList()
        {
            return QueryList(Select + " order by sort, id", Map);
        }

        public GwProduct GetProduct(int id)
        {
            // Returns null when no product has that id.
            return QueryList(Select + " where id = @id", Map, "id", id).FirstOrDefault();
        }

        /// <summary>产品分类</summary>
        public List<GwProduct> getGwProductClassList()
        {
            return QueryList("select id, name, 0 as is_default from gw_product_class order by id", Map);
        }

        /// <summary>导出用：按名称（模糊）、类别、是否默认、默认通道组查询，空值不过滤，类别 0（未选择）亦然</summary>
        public DataTable LoadGwProductDataTable(string name, string classes, string isDefault, string opGroupId)
        {
            // Each filter is written as "@x = '' or ...", so a null argument turned into ""
            // switches that filter off. Comparisons use ::text so the string inputs match integer
            // columns, e.g. classes "3" matches classes = 3.
            return Query(@"select name, instructions, classes, parent_id, is_default, is_enable, sort, op_group_id, api_sp_xh_id, giving_num, remark
                from gw_product
                where (@name = '' or name like '%' || @name || '%') and (@classes in ('', '0') or classes::text = @classes)
                  and (@isDefault = '' or is_default::text = @isDefault) and (@opGroupId = '' or op_group_id::text = @opGroupId)
                order by sort, id",
                "name", name ?? "", "classes", classes ?? "", "isDefault", isDefault ?? "", "opGroupId", opGroupId ?? "");
        }
    }
}

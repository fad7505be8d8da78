/*
 * Holds a stackable item's settings and renders them as tagged script text. The constructor seeds
 * defaults, the Category and Description attributes label each property for a property editor, and
 * GetPublicText writes every value under its bracketed tag in a fixed order.
 */
using System.ComponentModel;
using System.Text;

namespace PvfEdit.App.PvfHelp.MyHelper
{
  public class  PvfFileDesignPublic
    {
        /// <summary>
        /// Defaults let GetPublicText produce complete text even when no property is set.
        /// </summary>
        public PvfFileDesignPublic()
        {
            this.最低使用等级 = 1;
            this.世界掉落等级 = 60;
            this.品级 = ScriptEnums.RarityStyle.紫色;
            this.重量 = 10;
            this.交易类型 = ScriptEnums.AttachStyle.free;
            this.购买价格 = 2000000;
            this.出售价格 = 1500;
            this.Icon = "`Item/stackable/recipe.img`";
            this.Icon编号 = 0;
            this.Name = "设计图-PvfEdit";
            this.Explain = "由PVFEdit生成，提交工具建议反馈BUG可直接联系作者";


        }


        [Category("名称")]
        [Description("[name] 名称")]
        public string Name { get; set; }

        [Category("名称")]
        [Description("[explain] 说明")]
        public string Explain { get; set; }
        [Category("等级设置")]
        [Description("[grade] 世界掉落等级")]
        public int 世界掉落等级 { get; set; }
        [Category("等级设置")]
        [Description("[minimum level] 最低使用等级")]
        public int 最低使用等级 { get; set; }

        [Description("[attach type] 交易类型：free=自由 sealing=封装 trade=不可交易")]
        public ScriptEnums.AttachStyle 交易类型 { get; set; }

        [Description("[grade] 品级")]
        public ScriptEnums.RarityStyle 品级 { get; set; }
        [Description("[weight] 道具重量")]
        public int 重量 { get; set; }
        [Category("价格设置")]
        [Description("[price] 从商店购买的价格")]
        public int 购买价格 { get; set; }
        [Category("价格设置")]
        [Description("[value] 出售到商店的价格")]
        public int 出售价格 { get; set; }

        [Category("图标属性")]
        [Description("[icon] 图标路径 例如：`Item/stackable/recipe.img`")]
        public string Icon { get; set; }
        [Category("图标属性")]
        [Description("[icon] 图标编号 例如：28")]
        public int Icon编号 { get; set; }

        public string GetPublicText(bool NoWritingExplain = false)
        {
            StringBuilder strTemp = new StringBuilder();

            // Text values are wrapped in backticks while numbers are written bare.
            strTemp.AppendLine("[name]\r\n`"+Name+"`");
            // Passing true drops the explain tag and its text entirely.
            if (NoWritingExplain==false)
            {
                strTemp.AppendLine("[explain]\r\n`"+Explain+"`\r\n");
            }

            // AppendLine adds a line end after the format's own, so 60 yields the tag, then 60,
            // then a blank line.
            strTemp.AppendLine(string.Format("[grade]\r\n{0}\r\n",世界掉落等级));

            // Rarity is written as the enum's underlying integer.
            strTemp.AppendLine(string.Format("[rarity]\r\n{0}\r\n" , (int)品级));
            // Attach type is written by enum name inside backticks and brackets, so free yields
            // `[free]`.
            strTemp.AppendLine(string.Format("[attach type]\r\n`[{0}]`\r\n" , 交易类型));
            strTemp.AppendLine(string.Format("[minimum level]\r\n{0}\r\n" , 最低使用等级 ));
            strTemp.AppendLine(string.Format("[weight]\r\n{0}\r\n" , 重量 ));
            strTemp.AppendLine(string.Format("[price]\r\n{0}\r\n" , 购买价格 ));
            strTemp.AppendLine(string.Format("[value]\r\n{0}\r\n" , 出售价格 ));
            // Icon is written as given, so it must carry its own backticks; the number follows on
            // the next line under the same tag.
            strTemp.AppendLine("[icon]\r\n"+Icon);
            strTemp.AppendLine(string.Format("{0}\r\n",  Icon编号));
            // The move sound is fixed and not exposed as a property.
            strTemp.AppendLine("[move wav]\r\n"+ "`PAPER_TOUCH`");
            string result = strTemp.ToString();
            return result;
        }

    }
}

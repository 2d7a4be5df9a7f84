/*
 * Builds, in memory, zodiac-year texts and name-character recommendations, and renders them as WPF
 * FlowDocuments. The wpf_yearmanage constructor adds one yearrecommend per year, 蛇 then 马, each
 * with a description and an ordered list of yearrecommenditem entries. getpos turns a year key
 * into an index in that list. showyeardes renders a year's description, and showdes renders one
 * item by position, so positions depend on the order the items were added.
 */
using System.Collections.Generic;
using System.Text;
using System.Windows.Documents;

namespace quadeto
{
    public class wpf_yearmanage
    {
        /// <summary>
        /// Index order is the constructor's insertion order, which getpos reports.
        /// </summary>
        public List<yearrecommend> list = new List<yearrecommend>();
        public wpf_yearmanage()
        {
            yearrecommenditem yearitem = null;
            yearrecommend yearre = null;
            // One builder serves both descriptions; each region clears it first. ToString makes a
            // new string, so later clearing leaves an already created yearrecommend unchanged.
            StringBuilder yeardes = new StringBuilder(256);
            #region 蛇
            yeardes.Remove(0, yeardes.Length);
            // AppendLine ends each paragraph with Environment.NewLine, so the description keeps
            // its paragraph breaks when placed in a Run.
            yeardes.AppendLine("   癸巳年。地支的第六位，属蛇。蛇是十二生肖属相之一，排位第六，在龙之后，马之前。公元年号除以12余数是9的年份，都是蛇年。");
            yeardes.AppendLine("   爬行类动物的蛇，人们既熟悉，又惧怕。因为它的形态给人的印象是狰狞、可怕，故而蛇便成了阴险、凶恶、狠毒的代名词。然而，在中国古老的民俗文化中，蛇曾经是美好的象征，是受人崇拜的形象，因为它是华夏民族最早的图腾，一种原始宗教神，后被称为始祖神。");
            yeardes.AppendLine("   蛇宝宝意志坚定，行动迅速果敢。他们拥有很强的个人魅力，人缘极好。给蛇宝宝取一个合适的吉祥好名字，可以让他们的人生更完美。无论你是已经在孕期还是准备孕育一个蛇宝宝，尽早确定宝宝的名字，会让你感觉自己和他（她）之间的距离更近。");
            // Created before its items so addrecommend can append them in display order.
            yearre = new yearrecommend("蛇", yeardes.ToString());

            // A fresh item per entry is needed because addrecommend stores the reference; reusing
            // one object would make every slot show the last values set.
            yearitem = new yearrecommenditem();
            yearitem.title = "带“口”、“宀”、“艹”的字。 ";
            yearitem.des = "    蛇喜欢在洞中生活，平日又在草丛出没，蛇宝宝采用带“口”字偏旁的字，宝盖头的字，以及草字头的字，寓意着适得其所，福禄双收。";
            yearitem.example = "芳菲 芳馥 芳华 芳洁 芳苓 芳茗 芳卿 芳荃 芳蕤 芳润 芳香 芳心 德茂 范明 范涛 飞英 飞宇 丰茂 锆德 暠皓 冠宇 归荣 国安 海宇 ";
            // With selectstyle 0, selectstr holds radical components, three of them here, rather
            // than whole characters.
            yearitem.selectstr = "口宀艹";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带“木”的字。";
            yearitem.des = "    蛇如果上了树，意味着气势上升为龙。把带“木”的字加入蛇宝宝名字中，有增势添运，吉祥美好的含义。";
            yearitem.example = "彬蔚 彬雅 冰枫 柏岚 春梅 春桃 冬梅 芳林 格菲 格格 桂枫 桂花 材勇 成林 辞林 栋梁 栋宇 枫畅 枫林 浩权 槐安 桓文 佳树 家林";
            yearitem.selectstr = "木";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带“衣”、“采”、“巾”偏旁的字。";
            yearitem.des = "    中国传统中，也有蛇身披着彩衣能升格为龙的说法。";
            yearitem.example = "初昕 初旭 初雪 初阳 初月 桂帆 菡彩 鸿彩 锦帆 锦凡 锦诗 锦文 安祯 乘帆 初晨 初然 初日 帝晖 谛晓 弘裕 鸿禧 祜休 加礼 家福";
            yearitem.selectstr = "衣采巾";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "三合字。带“羽”“牛”。";
            yearitem.des = "    巳（蛇）与酉（鸡）、丑（牛）为三合，寓意着贵人帮助，增进事业。跟鸟类有关的带“羽”旁的字，以及“牛”字偏旁的字都比较适合蛇宝宝。";
            yearitem.example = "翠彩 翠桃 翠微 翠茵 翻然 翻翔 凡羽 岚翠 安翔 驰翰 飞翮 飞翔 飞羽 翰翮 翰林 翰藻 天翔 轩翊 环翊 田翊";
            yearitem.selectstr = "羽牛";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "三会字。带“马”、“羊”的字";
            yearitem.des = "    巳（蛇）与午（马）、未（羊）为三会，三会也有贵人帮助的寓意。蛇宝宝的名字中使用此类字，非常吉祥。";
            yearitem.example = "骊洁 骊婧 骊娟 骊美 骊娜 骊萍 骊蓉 骊茹 骊婷 骊文 骊霞 骊雪 骏桀 骏俊 骏民 骏年 骏奇 骏伟 骏祥 骏雄 骏泽 骏哲 骏喆 骞骞";
            yearitem.selectstr = "马羊";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带蛇形字根的字。";
            yearitem.des = "    有蛇形字根的字，传统中认为这样可以帮助蛇宝宝迎接挑战，增强斗志，事业兴旺。比如带“辶”、“廴”、“弓”、“几”、“己”、“虫”字旁的字。";
            yearitem.example = "蝶梦 海融 红螺 虹彩 虹光 虹辉 虹星 虹英 虹颖 虹影 虹雨 虹玉 宾远 承运 逞博 驰逸 驰誉 德运 洞达 风逸 逢辰 逢吉 高邈 高逸";
            yearitem.selectstr = "辶廴弓几己虫";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带“心”字根的字。";
            yearitem.des = "    　蛇是吃肉的动物，带心或树心旁的字，寓意着蛇宝宝有吃有喝，福禄双全。";
            yearitem.example = "慧光 慧捷 慧婕 慧君 慧俊 慧丽 慧美 慧巧 慧雅 慧艳 慧英 慧颖 德庸 德佑 德宇 德元 德泽 邓惠 高懿 冠德 涵忍 宏恺 怀安 怀慕";
            yearitem.selectstr = "心";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带“田”的字";
            yearitem.des = "    　蛇经常在田野间活动，田又有四个口字，蛇宝宝的名字里有田，意味着他有足够的藏身之所，可享富贵。";
            yearitem.example = "画然 画翊 田田 田宇 畴康 畴勤 畴阳 畴墉 奋鳞 奋然 奋威 奋跃 寒畯 鸿畴 稷骞 畯德 畯良 畯明 畯望";
            yearitem.selectstr = "田";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            // Added only after all its items, at index 0.
            list.Add(yearre);
            #endregion


            #region 马
            // Cleared again so none of the 蛇 text carries into this description.
            yeardes.Remove(0, yeardes.Length);
            yeardes.AppendLine("    马在十二生肖中，位居第七，与十二地支配“午”，故一天十二晨辰中的“午时”－－中午十一点至中午一点又称“马时”。易卦为“乾为马”。");
            yeardes.AppendLine("    传说古时的马有双翅，叫天马。它地上会跑，水中能游，天上能飞，是一种极有威力的动物,后来它在玉帝殿前做了一匹御马。天马因玉帝宠爱，渐渐骄横起来，时常胡作非为，一日，天马出天宫，直奔东海要硬闯龙宫。守宫门的神龟带领虾兵蟹将一齐阻挡，天马恼羞成怒，飞腿踢死了神龟。此事告到天宫，玉帝便下令削去天马双翅，压在昆仑山下，300年不许翻身。200多年后，人类始祖－－人祖，要从昆仑山经过，天宫玉马园的神仙便给天马透了信，并告诉天马如何才能从山下出来，当人祖经过时，天马大喊道：“善良的人祖，快来救我，我愿同您去人世间终生为您效力。”人祖听了，生出同情之心，便依天马所言，砍去了山顶上的桃树，只听一声巨响，天马从昆仑山底一跃而出。");
            yeardes.AppendLine("    天马为了答谢人祖救命之恩，同人祖来到人世间，终生终世为人祖效劳。平时耕地拉车、驮物、任劳任愿，在战时，披甲备鞍，征战沙场，同主人出生入死，屡建占功。从此，马和人就成了形影不离的好朋友。当玉帝准备挑选十二种动物生肖时，马成了人类推选的动物之一。玉帝也因马立功赎罪，有助于人而允许马当上了生肖。");
            yeardes.AppendLine("    民间的传说固然是虚构的，但事实上马与人类的关系这亲密，是任何家畜所不能比的。自从人类告别渔猎时代，进入农耕社会，马就成了人类最先伺养的动物之一。马以它的那聪明、勇敢、忠诚耐劳的特征，成为人类可靠的朋友，得力的助手，无论是在农耕、农耕、运输、交通等方面，还是在古今中外的血雨腥　风的战场上，马都给人类立下了汗马功劳。无怪古人将马作为“六畜之首”来评价了。在今天，尽管由于科技发达，机械化程度的提高，马作为人类的助手这一作用对削弱，但千百万年来那一幅幅天马行空、老骥伏枥、千金买骨、义马救主的动人图景，那一份祖先遗传下来的恋马之情却永远不会消失。");
            yeardes.AppendLine("    马，以它的忠诚、勤恳、灵性获得了人类的认同，它成为人类的生肖是当之无愧的。");
            yeardes.AppendLine("    上午11时至下午1时（即“午时”），依据道士的说法，中午太阳当顶阳气达到极点，阴气渐渐增加，在阴阳换柱之时，一般物者躺着休息，只有马还习惯站着，甚至睡觉也站着，从不躺着，这样，午时就属马了。");
            yearre = new yearrecommend("马", yeardes.ToString());

            yearitem = new yearrecommenditem();
            yearitem.title = "带“艹”的字";
            yearitem.des = "    马是吃草的动物，带草字头的字，寓意着属马的宝宝福禄双收，安享富贵。";
            yearitem.example = "芙、芝、芬、茵、花、芳、芷、苑、茶、茹、荷、草、荐、荃、菁、菽、萱、董、苇、倩、莲、蔡、蒋、颖、荟。";
            // This first 马 entry still uses a radical with selectstyle 0; the entries after it
            // switch to style 1.
            yearitem.selectstr = "艹";
            yearitem.selectstyle = 0;
            yearre.addrecommend(yearitem);

            yearitem = new yearrecommenditem();
            yearitem.title = "带“巾”、“纟”、“衣”偏旁的字";
            yearitem.des = "    马是吃草的动物，带草字头的字，寓意着属马的宝宝福禄双收，安享富贵。";
            yearitem.example = "纪、紫、洁、纲、彤、采、雕、彦、彩、彬、彪、彰、希、帆、席、常。";
            yearitem.selectstr = "纪紫洁纲彤采雕彦彩彬彪彰希帆席常。";
            // With selectstyle 1, selectstr lists whole characters taken from the example instead
            // of radicals.
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);


            yearitem = new yearrecommenditem();
            yearitem.title = "带“目”的字";
            yearitem.des = "    马的眼睛是最富有感情的，传统认为带“目”的字可以让属马的宝宝增添洞察力，有贵人帮助。";
            yearitem.example = "目、直、相、县、盼、看、眉、真、睦、睿。";
            yearitem.selectstr = "目直相县盼看眉真睦睿";
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);


            yearitem = new yearrecommenditem();
            yearitem.title = "带“龙”的字";
            yearitem.des = "    成语有“龙马精神”一说，搭配有龙、辰之类的字，寓意着更加兴旺发达。积极、有生气、有活力、有干劲、成功之意。";
            yearitem.example = "龙、辰、农、袭。";
            yearitem.selectstr = "龙辰农袭";
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);


            yearitem = new yearrecommenditem();
            yearitem.title = "带“禾”、“麦”、“豆”、“米”的字";
            yearitem.des = "    马也离不开五谷杂粮，加入类似粮食名称的字，代表着一生不愁吃喝，运势昌隆。";
            yearitem.example = "禾、秀、秦、梨、稼。";
            yearitem.selectstr = "禾秀秦梨稼";
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);


            yearitem = new yearrecommenditem();
            yearitem.title = "带“木”的字";
            yearitem.des = "    马在树林中自由自在地穿梭其中，名字中如果加入带“木”的字，传统中代表心想事成，事业有成。";
            yearitem.example = "木、杉、彬、琳、杞、杭、荣、林、柄、霖、柔、杰、栋、森、杨、树、桦。";
            yearitem.selectstr = "木杉彬琳杞杭荣林柄霖柔杰栋森杨树桦";
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);


            yearitem = new yearrecommenditem();
            yearitem.title = "带“寅”、“戌”、“羊”的字";
            yearitem.des = "    午（马）与寅（虎）、戌（狗）为三合；午（马）与未（羊）是六合，大吉大利。名字中若带有这些字，寓意着有伯乐赏识，贵人帮助。";
            yearitem.example = "彪、寅、建、美、群、骏。";
            yearitem.selectstr = "彪寅建美群骏";
            yearitem.selectstyle = 1;
            yearre.addrecommend(yearitem);
            // Index 1.
            list.Add(yearre);
            #endregion
        }
        /// <summary>
        /// Linear search by exact key. An unknown key returns 0, the same index as 蛇: getpos("马")
        /// is 1 and getpos("龙") is 0.
        /// </summary>
        public int getpos(string yearkey)
        {
            for (int i = 0; i < list.Count;i++ )
            {
                if (list[i].yearkey == yearkey)
                    return i;
            }
            return 0;
        }
    }

    /// <summary>
    /// One zodiac year: its key, its description text and its recommendations.
    /// </summary>
    public class yearrecommend
    {
        /// <summary>
        /// Items in insertion order; showdes indexes into this list.
        /// </summary>
        public List<yearrecommenditem> list = new List<yearrecommenditem>();
        public string yearkey = "";
        public string yeardes = "";
        public yearrecommend(string key,string des)
        {
            yearkey = key;
            yeardes = des;
        }

        /// <summary>
        /// Appends without a duplicate check, so the order of calls sets the display order.
        /// </summary>
        public void addrecommend(yearrecommenditem item)
        {
            list.Add(item);
        }

        /// <summary>
        /// Builds a new document on each call with two paragraphs: a heading naming the year, then
        /// the full description.
        /// </summary>
        public FlowDocument showyeardes()
        {
            FlowDocument flowDoc = new FlowDocument();
            Paragraph p = new Paragraph();


            Run run = new Run(string.Format("‘{0}’年小常识",yearkey));
            p.Inlines.Add(run);
            flowDoc.Blocks.Add(p);

            p = new Paragraph();
            run = new Run(string.Format("{0}",yeardes) );
            p.Inlines.Add(run);
            flowDoc.Blocks.Add(p);
            return flowDoc;
        }

        /// <summary>
        /// Builds five paragraphs for item pos: a heading with the year key, then the title, the
        /// description, an example label and the examples. A pos not below list.Count gives an
        /// empty document. A negative pos passes the count check and adds the heading, then throws
        /// on list[pos], and the empty catch returns a document holding only the heading.
        /// </summary>
        public FlowDocument showdes(int pos)
        {
            FlowDocument flowDoc = new FlowDocument();
            try
            {

                if (list.Count > pos)
                {
                    Paragraph p = new Paragraph();

                    
                    Run run = new Run(string.Format("{0}宝宝起名宜用字：",yearkey));
                    p.Inlines.Add(run);
                    flowDoc.Blocks.Add(p);


                    p = new Paragraph();
                    run = new Run(list[pos].title);
                    p.Inlines.Add(run);
                    flowDoc.Blocks.Add(p);

                    p = new Paragraph();
                    run = new Run(list[pos].des);
                    p.Inlines.Add(run);
                    flowDoc.Blocks.Add(p);


                    p = new Paragraph();
                    run = new Run("举例：");
                    p.Inlines.Add(run);
                    flowDoc.Blocks.Add(p);

                    p = new Paragraph();
                    run = new Run(list[pos].example);
                    p.Inlines.Add(run);
                    flowDoc.Blocks.Add(p);
                }
            }
            catch
            { }
            return flowDoc;
        }
    }

    /// <summary>
    /// Plain data for one recommendation; every field starts as an empty string or 0, never null.
    /// </summary>
    public class yearrecommenditem
    {
        public string title = "";
        public string des = "";
        public string example = "";
        /// <summary>
        /// In this file, 0 pairs with radicals in selectstr and 1 with whole characters.
        /// </summary>
        public int selectstyle = 0;
        public string selectstr = "";
    }

}

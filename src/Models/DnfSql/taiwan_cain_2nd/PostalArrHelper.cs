/*
 * Sends in-game mail by building rows for the taiwan_cain_2nd database. Every template in
 * PostalDatas goes to every character in Characters, and each pair gets one letter row and one
 * postal row. Depending on PostalType, a pair also gets a user_items row or a creature_items row.
 * Send is the entry point and must be called after Characters, PostalDatas, SendName and SendText
 * are set. It assigns Db first, so the three id helpers can read the current maxima, then hands
 * out consecutive ids from those starting points. It bulk-inserts letters, creature items, user
 * items and finally postal rows, and returns the postal row count.
 */
using System.Collections.Generic;

using SqlSugar;
using System.Linq;
using GMTool.Models.UI;
using System;
using GMTool.Models.DnfSql.Enums;
using System.Data.Common;
using System.Threading.Tasks;

namespace GMTool.Models.DnfSql.taiwan_cain_2nd
{
    public class PostalArrHelper
    {
        /// <summary>
        /// Fashion-item rows, one per character for each fashion template; these are inserted only
        /// when the list is not empty.
        /// </summary>
        private List<User_ItemsArray> userItems;

        /// <summary>
        /// Creature rows for pet and pet-egg mail; each row takes the next Cr_id.
        /// </summary>
        private List<Creature_ItemsArray> creatureItems;

        /// <summary>
        /// One letter row per character per template, each with its own letter_id.
        /// </summary>
        private List<LetterArray> letters;

        /// <summary>
        /// Templates that Send overwrites in turn for each character, setting the receiver, time,
        /// sender and letter id.
        /// </summary>
        public List<PostalSend> PostalDatas;

        /// <summary>
        /// Recipients; every template in PostalDatas is sent to each character here.
        /// </summary>
        internal List<CharacAllData> Characters;

        internal string SendName { get; set; }

        internal string SendText { set; get; }

        /// <summary>
        /// Per-character snapshots of the templates, inserted last as postal rows.
        /// </summary>
        private List<PostalSend> postalsToSave;

        /// <summary>
        /// Connection used by the id helpers and the inserts; Send assigns it before either runs.
        /// </summary>
        internal SqlSugarClient Db;

        /// <summary>
        /// Reads the current maximum letter_id and adds 1, then a random offset of 2099 to 108998.
        /// Example: max 500, thousands 5, extra 123 gives 501 + 5000 + 123 = 5624.
        /// </summary>
        private async Task<int> GetNextLetterIdAsync()
        {
            int nextId = await Db.Queryable<Letter>().MaxAsync((Letter it) => it.letter_id) + 1;
            // Each call takes its own seed from a new Guid's hash instead of the default seed.
            Random random = new Random(Guid.NewGuid().GetHashCode());
            int thousands = random.Next(2, 100);
            int extra = random.Next(99, 9999);
            return nextId + thousands * 1000 + extra;
        }

        /// <summary>
        /// Applies the same offset scheme as letter ids, here to the highest creature_items ui_id;
        /// the result is the first id for pet and egg rows.
        /// </summary>
        private async Task<int> GetNextCreatureIdAsync()
        {
            int nextId = await Db.Queryable<Creature_Items>().MaxAsync((Creature_Items it) => it.ui_id) + 1;
            Random random = new Random(Guid.NewGuid().GetHashCode());
            int thousands = random.Next(2, 100);
            int extra = random.Next(99, 9999);
            return nextId + thousands * 1000 + extra;
        }

        /// <summary>
        /// Applies the same scheme to the highest user_items ui_id, giving the first id for
        /// fashion-item rows.
        /// </summary>
        private async Task<int> GetNextUserItemIdAsync()
        {
            int nextId = await Db.Queryable<User_Items>().MaxAsync((User_Items it) => it.ui_id) + 1;
            Random random = new Random(Guid.NewGuid().GetHashCode());
            int thousands = random.Next(2, 100);
            int extra = random.Next(99, 9999);
            return nextId + thousands * 1000 + extra;
        }

        public async Task<int> Send()
        {
            SqlSugarClient db = AppCore.NowSql.Db(Database.taiwan_cain_2nd);
            Db = db;
            // The three starting ids are read once, and the loop then increments them, so ids
            // within one Send are consecutive.
            int Letter_ID = await GetNextLetterIdAsync();
            int Cr_id = await GetNextCreatureIdAsync();
            int User_UI_Index = await GetNextUserItemIdAsync();
            userItems = new List<User_ItemsArray>();
            creatureItems = new List<Creature_ItemsArray>();
            letters = new List<LetterArray>();
            postalsToSave = new List<PostalSend>();
            DateTime now = DateTime.Now;
            // Callers pass the sender and letter text as shown; the latin1 columns take their GBK bytes.
            // No sender is sent as an empty one.
            string sendName = (SendName ?? "").GbkToLatin1New();
            string sendText = SendText.GbkToLatin1New();
            // Fashion and creature rows expire 9999 days after now.
            DateTime Expire_time = DateTime.Now.AddDays(9999.0);
            // Example: 2 characters and 3 templates give 6 letters; if Letter_ID starts at 5624,
            // they get 5624 to 5629, going through all templates for the first character before
            // the second.
            foreach (CharacAllData item in Characters)
            {
                foreach (PostalSend PostalData in PostalDatas)
                {
                    PostalData.receive_charac_no = item.charac_no;
                    PostalData.occ_time = now;
                    PostalData.send_charac_name = sendName;
                    PostalData.letter_id = Letter_ID;
                    letters.Add(new LetterArray
                    {
                        charac_no = item.charac_no,
                        send_charac_name = sendName,
                        letter_text = sendText,
                        letter_id = Letter_ID
                    });
                    // A type with no matching case gets only its letter and postal rows.
                    switch (PostalData.PostalType)
                    {
                        case PostalStyle.普通邮件:
                            PostalData.SetBest();
                            break;
                        case PostalStyle.时装邮件:
                            PostalData.Set_avata_flag();
                            userItems.Add(new User_ItemsArray
                            {
                                charac_no = item.charac_no,
                                it_id = PostalData.item_id,
                                expire_date = Expire_time,
                                reg_date = DateTime.Now,
                                stat = 2,
                                obtain_from = 1,
                                ui_id = User_UI_Index
                            });
                            // add_info carries the user_items ui_id, so the postal refers to the
                            // row just added; the index then advances for the next fashion item.
                            PostalData.add_info = User_UI_Index;
                            User_UI_Index += 1;
                            break;
                        case PostalStyle.宠物:
                            PostalData.creature_flag = true;
                            PostalData.SetBest();
                            creatureItems.Add(new Creature_ItemsArray
                            {
                                charac_no = item.charac_no,
                                creature_type = Creature_ItemsStyle.宠物,
                                it_id = PostalData.item_id,
                                reg_date = DateTime.Now,
                                stat = true,
                                expire_date = Expire_time,
                                delete_date = Expire_time,
                                stomach = 100,
                                ui_id = Cr_id
                            });
                            // The creature row is added whatever Best is, but the postal refers to
                            // it through add_info only when Best is false; Cr_id advances in both
                            // cases.
                            if (!PostalData.Best)
                            {
                                PostalData.add_info = Cr_id;
                                Console.WriteLine("CreMax:" + Cr_id);
                            }
                            Cr_id++;
                            break;
                        case PostalStyle.宠物蛋:
                            PostalData.seal_flag = true;
                            PostalData.creature_flag = true;
                            creatureItems.Add(new Creature_ItemsArray
                            {
                                charac_no = item.charac_no,
                                creature_type = Creature_ItemsStyle.宠物蛋,
                                it_id = PostalData.item_id,
                                reg_date = DateTime.Now,
                                stat = true,
                                expire_date = Expire_time,
                                delete_date = Expire_time,
                                ui_id = Cr_id
                            });
                            // Egg postals always point at their creature row.
                            PostalData.add_info = Cr_id;
                            Cr_id++;
                            break;
                    }
                    // The Clone is taken only after every field for this character is set, because
                    // the same PostalData object is overwritten for the next character.
                    postalsToSave.Add(PostalData.Clone() as PostalSend);
                    // Each postal gets its own letter_id, matching the letter row added above.
                    Letter_ID++;
                }
            }
            // The connection charset is set before any insert so that the latin1-converted sender
            // and text are stored as given; a single letter uses the direct command, and more
            // letters go through StrHelper.CodeSql.
            if (letters.Count == 1)
            {
                await Db.Ado.ExecuteCommandAsync("set names latin1");
            }
            else
            {
                StrHelper.CodeSql(Db);
            }
            // Letters go in first, then creature and user items, then the postal rows that refer
            // to them.
            await Db.Insertable(letters).ExecuteCommandAsync();
            if (creatureItems.Count > 0)
            {
                await Db.Insertable(creatureItems).ExecuteCommandAsync();
            }
            if (userItems.Count > 0)
            {
                await Db.Insertable(userItems).ExecuteCommandAsync();
            }
            foreach (PostalSend postal in postalsToSave)
            {
                Console.WriteLine($"Cid:{postal.receive_charac_no}:{postal.item_id}");
            }
            // Returns the number of postal rows inserted, taken from SqlSugar's affected-row
            // count.
            return await Db.Insertable(postalsToSave).ExecuteCommandAsync();
        }
    }
}

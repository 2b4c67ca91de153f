/*
 * Keeps one static table of gold drop ranges keyed by a byte monster type. Init adds four entries,
 * and GetDropPackByNpcType reads that shared table, so it returns null for any type that has not
 * been added, including every type before Init runs.
 */
using System.Collections.Generic;
using MySelf.Model;

public class GoldDropPackData
    {
        public static Dictionary<byte, GoldDropPackItem> mDataDic = new Dictionary<byte, GoldDropPackItem>();

        public void Init()
        {
            GoldDropPackItem item = new GoldDropPackItem();
            item.NpcType = (byte)MonsterType.LV2;
            item.MinNum = 1;
            item.MaxNum = 2;
            mDataDic[item.NpcType] = item;

            item = new GoldDropPackItem();
            item.NpcType = (byte)MonsterType.MELEEBOSS;
            item.MinNum = 5;
            item.MaxNum = 7;
            mDataDic[item.NpcType] = item;

            item = new GoldDropPackItem();
            item.NpcType = (byte)MonsterType.ARCHERBOSS;
            item.MinNum = 5;
            item.MaxNum = 7;
            mDataDic[item.NpcType] = item;

            item = new GoldDropPackItem();
            item.NpcType = (byte)MonsterType.BOX;
            item.MinNum = 3;
            item.MaxNum = 5;
            mDataDic[item.NpcType] = item;
        }

        public static GoldDropPackItem GetDropPackByNpcType(int type)
        {
            GoldDropPackItem item = null;
            // The (byte) cast keeps only the low 8 bits, so 258 looks up key 2; on a miss
            // TryGetValue leaves item null.
            mDataDic.TryGetValue((byte)type, out item);
            return item;
        }
    }

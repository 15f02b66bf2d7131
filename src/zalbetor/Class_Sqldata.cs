/*
 * Looks up rows in the SQLite file data.db in the program directory, each query matched on the
 * single parameter @值. Every public method sends its own select through 查询, which opens and closes
 * a fresh connection on each call. The method then copies the first row's columns by position into
 * out or ref arguments or its return value. A missing row gives empty strings, not an error.
 */
using System.Data.SQLite;

namespace zalbetor
{
    public static class Class_Sqldata
    {
        // The first row's columns as text; every column "" when there is no row.
        static string[] 查询(string sql, string 值)
        {
            using (SQLiteConnection conn = new SQLiteConnection("Data Source=" + Class_全局类.str_软件运行目录 + "data.db"))
            using (SQLiteCommand cmd = new SQLiteCommand(sql, conn))
            {
                conn.Open();
                // The value is bound as a parameter, so 值 is never spliced into the SQL text.
                cmd.Parameters.AddWithValue("@值", 值);
                using (SQLiteDataReader reader = cmd.ExecuteReader())
                {
                    string[] 列 = new string[reader.FieldCount];
                    bool 有 = reader.Read();
                    for (int i = 0; i < 列.Length; i++)
                        列[i] = 有 ? reader[i].ToString() : "";
                    return 列;
                }
            }
        }

        public static bool get_汉字_全部解释(string str_汉字, out string str_拼音, out string str_部首, out string str_简体笔画, out string str_繁体笔画, out string str_基本解释, out string str_繁体)
        {
            string[] 列 = 查询("select 拼音, 部首, 简体笔画, 繁体笔画, 基本解释, 繁体, 汉字 from 汉字 where 汉字 = @值", str_汉字);
            str_拼音 = 列[0];
            str_部首 = 列[1];
            str_简体笔画 = 列[2];
            str_繁体笔画 = 列[3];
            str_基本解释 = 列[4];
            str_繁体 = 列[5];
            // 汉字 is selected last only to tell a found row from no row: the where clause matches
            // it, so it is non-empty on a hit, while 查询 fills it with "" when nothing matched.
            return 列[6] != "";
        }

        public static void get_汉字_解释(string str_字, ref string str_繁体, ref string str_繁体笔画, ref string str_写法来源)
        {
            string[] 列 = 查询("select 繁体, 繁体笔画, 写法来源 from 汉字 where 汉字 = @值", str_字);
            str_繁体 = 列[0];
            str_繁体笔画 = 列[1];
            str_写法来源 = 列[2];
        }

        public static string get_五格_八一灵动数(string str_数理)
        {
            return 查询("select 批注 from 八一灵动数 where 数理 = @值", str_数理)[0];
        }

        public static string get_三才配置批注(string str_三才, ref string str_名字性格特点)
        {
            string[] 列 = 查询("select 批注, 性格特点 from 三才配置 where 三才 = @值", str_三才);
            str_名字性格特点 = 列[1];
            return 列[0];
        }
    }
}

/*
 * Builds a six-sheet report workbook of health-guidance records. Each sheet gets fixed header
 * rows, a row of item codes, the rows returned by a generated SQL query and a closing row holding
 * the record count. doCreate first recreates a database view that numbers each guidance's
 * continuous-support records by date, because the 継続 queries join it. getSql then assembles one
 * query per sheet from the nested builders, all sharing one WHERE fragment built from the year,
 * the period fields and an optional extra condition. xCreateSheet runs each query and writes its
 * result below the header rows through mmEngAdoExcel, so the instance fields must be set before
 * doCreate or getSql is called.
 */
using mm50simple;
using mm50toolbox;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using static mm70PlgHg簡易入力シート作成.mm40保健指導テーブル;

namespace mm70PlgHg簡易入力シート作成
{
    /// <summary>
    /// Report settings are public fields: mm健診年度 must be non-zero or getSql throws, and mmActive団体
    /// and mm代表指導機関 are dereferenced without null checks.
    /// </summary>
    class mmHgEng報告データ作成
    {
        #region メンバ

        /// <summary>
        /// Passed into every SQL builder and into the view creation to resolve the table names used
        /// for this 団体.
        /// </summary>
        public mm団体 mmActive団体 = null;

        /// <summary>
        /// Zero means no year chosen, and getSql then throws ApplicationException, so callers must
        /// set it before getSql or doCreate.
        /// </summary>
        public int mm健診年度 = 0;     // 初回作成時には、健診年度を指定しない。
        /// <summary>
        /// If either bound keeps its default(DateTime) value, sql期間指定 returns 1=1 and no period
        /// filter applies; both must be set to filter.
        /// </summary>
        public DateTime mm期間_start = new DateTime();     // 実施日期間
        public DateTime mm期間_end = new DateTime();

        public long mm指導機関ID = 0;

        /// <summary>
        /// Written into row 4 of every sheet and into each 途中終了 row as literal values, so a null
        /// value fails in both xCreateSheet and getSql.
        /// </summary>
        public mm実施機関 mm代表指導機関 { get; set; }

        /// <summary>
        /// Written into row 2 of every sheet beside the insurer number.
        /// </summary>
        public string mm保険者名 = "";

        #endregion

        /// <summary>
        /// Selects the period rule in sql期間指定: 0 filters each record by its own 実施日, 1 keeps
        /// guidances whose initial interview falls in the period, 2 keeps guidances with a final
        /// evaluation or interruption in the period; any other value applies no period filter.
        /// </summary>
        internal int mm期間種別 = 0;

        #region Constract/Destract

        /// <summary>
        /// Added to every builder's WHERE clause: only voucher numbers whose third character (SQL
        /// substring is 1-based) is 2, 3, 4 or 5 are reported, so a number whose third character is
        /// 1 is left out.
        /// </summary>
        static string sql利用券整理番号_絞り込み条件 =
            @"substring(mm.[個人_利用券整理番号], 3, 1) in ('2', '3', '4', '5')";

        #endregion

        /// <summary>
        /// Only recreates the numbering view; callers that run getSql's 継続Ａ or 継続Ｂ queries
        /// themselves need it first, since those queries join that view.
        /// </summary>
        internal void doInit()
        {
            xCreateView();        // ３月策定主義と４月策定主義の両方のケース（同時並行実施）を考慮して、最初に策定対象者を固定する処理を実行する。
        }


        /// <summary>
        ///  FKBD520などの報告ファイルを作成する
        /// </summary>
        public void doCreate()
        {
            // The 継続 queries join the view recreated here, so it has to exist before any query
            // from getSql is executed.
            xCreateView();        // ３月策定主義と４月策定主義の両方のケース（同時並行実施）を考慮して、最初に策定対象者を固定する処理を実行する。

            // real処理
            var engExcel = new mmEngAdoExcel();
            engExcel.doOpen();

            // Called without extra columns or conditions, so every {addColumns} placeholder
            // becomes empty.
            var dict = getSql();
            // シート単位で作成する
            xCreateSheet(engExcel, "初回①", "FKBD520", dict["初回①"]);
            xCreateSheet(engExcel, "初回", "FKBD521", dict["初回"]);
            // 継続Ａ also receives the 途中終了 query, whose rows are appended under the support A rows
            // and counted in that sheet's total.
            xCreateSheet(engExcel, "継続Ａ", "FKBD522", dict["継続Ａ"], dict["途中終了"]);
            xCreateSheet(engExcel, "継続Ｂ", "FKBD523", dict["継続Ｂ"]);
            xCreateSheet(engExcel, "中間", "FKBD524", dict["中間"]);
            xCreateSheet(engExcel, "最終", "FKBD525", dict["最終"]);


            // 出力
            engExcel.doShow();
        }
        /// <summary>
        /// Returns one query per sheet title plus 途中終了 and 途中終了_実施回数. addCols is pasted verbatim
        /// right after each select list's last column, so it must begin with a comma; addWhere句 is
        /// ANDed onto the shared condition.
        /// </summary>
        internal Dictionary<string, string> getSql(string addCols = "", string addWhere句 = "")
        {
            // SQL文を生成する
            var sqls = new Dictionary<string, string>();

            // addWhere句に対応しやすいように、文字列定数を１つのstringにまとめる。
            string 期間指定 = "";

            if (mm健診年度 == 0) throw new ApplicationException("健診年度の指定がないため報告を作ることができません。");
            string 支援対象年度 = $@"mm.年度 = {mm健診年度}";
            string String_健診年度 = $@"1=1";

            // For period kind 0 the shared condition reads like "mm.年度 = <year> and (ms.[実施日]
            // between ...) and 1=1"; with no period it is "mm.年度 = <year> and 1=1 and 1=1". Every
            // builder pastes it at %期間指定%, so it may only use the aliases mm, ms and ho that those
            // queries define.
            期間指定 = 支援対象年度 + " and " + mmSql保健指導報告.sql期間指定(mm期間_start, mm期間_end, mmActive団体, mm期間種別) + " and " + String_健診年度;

            if (addWhere句 != "")
            {
                期間指定 += " and " + addWhere句;
            }

            // Replacing {addColumns} here rather than in the builders gives every sheet the same
            // extra columns.
            sqls["初回①"] = mmSql保健指導報告.sql初回分割１(mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            sqls["初回"] = mmSql保健指導報告.sql初回(mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            // Both 継続 sheets come from one builder; its first argument chooses which 支援形態 values
            // are kept and names the comment column.
            sqls["継続Ａ"] = mmSql保健指導報告.sql継続Ｂ("A", mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            sqls["継続Ｂ"] = mmSql保健指導報告.sql継続Ｂ("B", mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            sqls["中間"] = mmSql保健指導報告.sql中間(mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            sqls["最終"] = mmSql保健指導報告.sql最終(mmActive団体, 期間指定).Replace("{addColumns}", addCols);
            // Only this query depends on mm代表指導機関, whose number and name become literal columns of
            // every row.
            sqls["途中終了"] = mmSql保健指導報告.sql途中終了(mmActive団体, 期間指定, mm代表指導機関).Replace("{addColumns}", addCols);
            var sql最終 = sqls["最終"];
            // Derived from the 最終 text by swapping the marked condition, so the same aggregate
            // columns are produced for 種別 = 1 records. If the marker text in sql最終 changes by even
            // one character, Replace finds nothing and this entry is just the 最終 query.
            sqls["途中終了_実施回数"] = sql最終.Replace("ms.種別 in (4, 5) --SQL「途中終了_実施回数」で置き換える", "ms.種別 = 1");

            return sqls;
        }


        /// <summary>
        /// 継続的支援の実施済通番ビューを作成する。
        /// </summary>
        void xCreateView()
        {
            // The view name depends on the 団体, so each 団体 has its own numbering view; dropping an
            // existing one first lets create view succeed on every run.
            var viewname = mmSqlTable保健指導明細_実施済通番_v(mmActive団体);

            if (mm40Database.ExistTable(viewname))
                mm40Database.doSqlExec($"drop view {viewname}");

            // テーブルごとに付与して回る
            string subq = @"
                select
                    id, 保健指導ID,
                    cast(cast(実施日 as bigint) as varchar) + '_' + right('0000000000' + cast(id as varchar), 10) as xx
                from %table明細% 
                where 実施日 is not NULL and 種別 in (2, 4)
            ";
            // The key xx joins the date's integer form with the id padded to ten digits, so keys
            // order by date first and by id among records of the same date.
            subq = subq.Replace("%table明細%", mmSqlTable保健指導明細(mmActive団体));
            // ビューにする
            string sql = @"
                 create view %table% as 
                 select
                  id, 
                  (select
                    count(distinct xx)
                   from
                    (%sql_subquery%) hm2
                   where 
                    hm.保健指導id = hm2.保健指導id and (hm2.xx <= hm.xx)
                  ) as 通番
                 from 
                  (%sql_subquery%) hm
            ";
            // Each row's 通番 counts the distinct keys of the same guidance that sort at or before
            // its own, giving a 1-based rank; e.g. records with ids 8, 5 and 2 dated d, d and d+1
            // get 通番 2, 1 and 3.
            sql = sql.Replace("%table%", viewname);
            // The placeholder occurs twice, as the outer rows and inside the correlated count, and
            // Replace fills both.
            sql = sql.Replace("%sql_subquery%", subq);

            mm40Database.doSqlExec(sql);
        }

        /// <summary>
        /// Writes one sheet: header and record type 1 on rows 1–2, the institution labels on row 3,
        /// institution and item codes on row 4, a separator on row 5, column names on row 6 and
        /// data from row 7, then optional 途中終了 rows and a closing '9' row with the total count.
        /// </summary>
        void xCreateSheet(mmEngAdoExcel engExcel, string sheetTitle, string FileID, string sqlData, string sql途中終了 = "")
        {
            DataTable dataTable = null;
            engExcel.doAddSheet(sheetTitle);
            // 1行目（二次元配列のインデックスは0から始まることに注意)
            dataTable = new DataTable();
            // These names form row 1 because the table is written with its header.
            dataTable.Columns.Add("/", typeof(string));
            dataTable.Columns.Add("保険者番号", typeof(string));
            dataTable.Columns.Add("保険者名", typeof(string));
            dataTable.Columns.Add("作成年月日", typeof(string));
            dataTable.Columns.Add("ファイルID", typeof(string));
            // The insurer number gets a leading apostrophe, which Excel treats as a text marker,
            // so leading zeros are kept.
            dataTable.Rows.Add(new object[] { "1", "'" + mmActive団体.保険者番号, this.mm保険者名, DateTime.Now.ToShortDateString(), FileID });
            engExcel.doCopyDataTable(sheetTitle, "A1", dataTable, true);

            // 2行目
            dataTable = mm40Database.doSqlQuery("select '/', '実施機関番号', '実施機関名'");
            engExcel.doCopyDataTable(sheetTitle, "A3", dataTable, false);
            // 代表指導機関名で提出する場合
            string csv指導機関番号 = mm代表指導機関.実施機関番号;
            string csv指導機関名 = mm代表指導機関.実施機関名;
            // それぞれの様式の2行目を取り出す。
            string[] csvタイトル行の列 = diCsvタイトル行[sheetTitle].Split(',');
            dataTable = new DataTable();
            dataTable.Columns.Add("/");
            dataTable.Columns.Add("実施機関番号", typeof(string));
            dataTable.Columns.Add("実施機関名", typeof(string));
            // Four unnamed padding columns make the first seven columns fixed, so the codes start
            // at index 7, the eighth cell of row 4.
            dataTable.Columns.Add("", typeof(string));
            dataTable.Columns.Add("", typeof(string));
            dataTable.Columns.Add("", typeof(string));
            dataTable.Columns.Add("", typeof(string));
            // 二次元配列にした様式毎の２行目のデータを扱う
            foreach (var col in csvタイトル行の列) dataTable.Columns.Add();

            // Only six cells are given; the seventh stays null and the code cells are filled by
            // the loop below.
            dataTable.Rows.Add(new object[] { "2", csv指導機関番号, csv指導機関名, "", "", "" });

            for (int j = 0; j < csvタイトル行の列.Length; j++)
            {
                string csv00 = csvタイトル行の列[j];
                // A NULL entry in a list becomes an empty cell, as in the first code cell of 継続Ａ
                // and 継続Ｂ.
                if (csv00 == "NULL") csv00 = "";
                dataTable.Rows[0][7 + j] = csv00;         // 7列かかるので配列の順番を(7から始める)
            }

            engExcel.doCopyDataTable(sheetTitle, "A4", dataTable, false);       // 4行目からの書き込み

            // 3行目
            dataTable = mm40Database.doSqlQuery("select '/'");
            engExcel.doCopyDataTable(sheetTitle, "A5", dataTable, false);        // 5行目からの書き込み


            // クエリ生成を行う。
            int 件数 = 0;
            dataTable = mm40Database.doSqlQuery(sqlData);
            doConvert保健指導データ_全角文字(dataTable);
            // Written with its header, so column names land on row 6 and data rows occupy rows 7
            // to 件数+6.
            engExcel.doCopyDataTable(sheetTitle, "A6", dataTable, true);        // 6行目からの書き込み
            件数 = dataTable.Rows.Count;
            if (sql途中終了 != "")
            {
                dataTable = mm40Database.doSqlQuery(sql途中終了);
                // Starts on the first free row: e.g. 3 data rows fill rows 7–9 and the 途中終了 rows
                // begin at row 10. These rows are written without the full-width conversion
                // applied to the main result.
                engExcel.doCopyDataTable(sheetTitle, $"A{件数 + 7}", dataTable, false);
                件数 += dataTable.Rows.Count;
            }
            dataTable = mm40Database.doSqlQuery("select '9'," + 件数.ToString());
            // Goes right after everything written so far: continuing the example with 2 途中終了 rows,
            // 件数 is 5 and the '9' row lands on row 12 with 5 in its second cell.
            engExcel.doCopyDataTable(sheetTitle, $"A{件数 + 7}", dataTable, false);
            engExcel.doAutoFit(sheetTitle);
        }

        /// <summary>
        /// Item-code rows keyed by the same titles doCreate passes; each comma-separated entry
        /// becomes one cell of row 4 from the eighth column on, and NULL entries become blanks.
        /// </summary>
        private Dictionary<string, string> diCsvタイトル行 = new Dictionary<string, string>(){
            { "初回①", "1020000001,1020000002,1020000003,1022000011,1022000012,1022000013,1022000015,1022000090,1042000081,1042000082,9999000001,1021000020,1021001031,1021001032,1021001033,1021001034,1021001050,1021001051,1021001052,1041800117,1041101117,1041101113,1041302117,1041302113,1041103117,1041103113,1041104117,1041100114,1041201117,1041201113,1041203117,1041203113,1041204117,1041200114,1041800114" },
            { "初回", "1020000001,1020000002,1020000003,1022000011,1022000012,1022000013,1022000015,1022000090,1042000081,1042000082,1021000020,1021001031,1021001032,1021001033,1021001034,1021001050,1021001051,1021001052,1041800117,1041101117,1041101113,1041302117,1041302113,1041103117,1041103113,1041104117,1041100114,1041201117,1041201113,1041203117,1041203113,1041204117,1041200114,1041800114" },
            { "継続Ａ", "NULL,1032100012,1032100011,1032100013,1032100014,1032100015,1032100090,1042000081,1042000082,9999000000" },
            { "継続Ｂ", "NULL,1032200012,1032200011,1032200013,1032200014,1032200015,1032200090,1042000081,1042000082,9999000000" },
            { "中間", "1032000011,1032000012,1032000013,1032000014,1032000015,1032001031,1032001032,1032001033,1032001034,1032001042,1032001041,1032001043,1032001090,1042000081,1042000082" },
            { "最終", "1042000011,1042000012,1042000015,1042000116,1042001031,1042001032,1042001033,1042001034,1042001042,1042001041,1042001043,1042001090,1042000081,1042000082,1042800117,1042101117,1042101113,1042302117,1042302113,1042103117,1042103113,1042104117,1042100114,1042201117,1042201113,1042203117,1042203113,1042204117,1042200114,1042800114,1042800118,1042000022" },
        };

        /// <summary>
        /// Rewrites in place the text of the listed course-name and comment columns through
        /// mmUtils.mmConvert全角文字列, passing each column's number as the second argument. Columns
        /// absent from a result are skipped, so one list serves every sheet; null cells arrive as
        /// empty strings through ToString.
        /// </summary>
        void doConvert保健指導データ_全角文字(DataTable dt)
        {
            // 文字列の変換を行うもの
            var names = new Dictionary<string, int>{
                {"保健指導コース名",32 },
                {"初回面接情報",256 },
                {"支援A情報",256 },
                {"支援B情報",256 },
                {"中間評価情報",256 },
                {"実績評価情報",256 }
            };
            foreach (var name in names)
            {
                if (dt.Columns.Contains(name.Key))
                {
                    foreach (DataRow dr in dt.Rows)
                    {
                        dr[name.Key] = mmUtils.mmConvert全角文字列(dr[name.Key].ToString(), name.Value);
                    }
                }
            }

        }

        #region sql

        /// <summary>
        /// Builds the report SQL as text templates: each method fills the table names resolved for
        /// the 団体, the shared condition and the voucher filter by string replacement, leaves
        /// {addColumns} for getSql, and all but sql途中終了 prepend the mm実施者 WITH block.
        /// </summary>
        static class mmSql保健指導報告
        {

            /// <summary>
            /// Selects initial interviews (種別 = 1). The CASE renumbers 支援形態 1, 3, 4, 6 and 11 to
            /// 1–5 and yields null for any other value, a 行動変容ステージ of 0 becomes NULL, and the
            /// family code is left-padded to two digits, so '5' becomes '05'.
            /// </summary>
            internal static string sql初回(mm団体 dn, string sql条件句)
            {
                //HACK: 20191025公認版により指導機関番号と対応する更新を実施済
                var sql = @"
                select 
                 '5' [/],
                 mm.[個人_名前漢字] [氏名],
                 mm.[個人_被保険者証等記号] as  [被保険者証記号],
                 dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号],
                 right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
                 mm.[個人_生年月日] [生年月日],
                 mm.[個人_利用券整理番号] [利用券整理番号],
                 ho.[保健指導区分] [保健指導区分],     -- 第3期
                 case when mo.行動変容ステージ = 0 then NULL else mo.行動変容ステージ end [行動変容ステージ],
                 (select コース名 from mm40_optHg_コース見出し where id = ho.指導コースID) [保健指導コース名],
                 ms.実施日 [面接の実施日付],
                 case ms.支援形態
                    when 1 then 1
                    when 3 then 2
                    when 4 then 3
                    when 6 then 4 
                    when 11 then 5
                 end [面接による支援の支援形態],
                 ms.実施時間 [面接の実施時間],
                 hp.種別 [面接の実施者],
                 left(ms.[コメント], 256) [初回面接情報],     -- 第3期
                 hp.[指導機関番号] [初回の保健指導機関番号],     -- 第3期
                 hp.[指導機関名称] [初回の保健指導機関名],     -- 第3期
                 cdv.コース_支援期間 [継続的支援予定期間],
                 mo.腹囲 [目標腹囲],
                 mo.体重 [目標体重],
                 mo.収縮期血圧 [目標収縮期血圧],
                 mo.拡張期血圧 [目標拡張期血圧],
                 mo.削減量_１日 [一日の削減目標エネルギー量],
                 mo.削減量_運動 [一日の運動による削減目標エネルギー量],
                 mo.削減量_食事 [一日の食事による削減目標エネルギー量],
                 cdv.[コース_合計_回数] [計画上の実施回数],
                 cdv.[コース_個別Ａ_回数] [計画上の実施回数（個別支援A）],
                 cdv.[コース_個別Ａ_時間] [計画上の合計実施時間（個別支援A）],
                 cdv.[コース_グループ_回数] [計画上の実施回数（グループ支援）],
                 cdv.[コース_グループ_時間] [合計実施時間（グループ支援）],
                 cdv.[コース_電話Ａ_回数] [計画上の実施回数（電話Aによる支援）],
                 cdv.[コース_電話Ａ_時間] [計画上の合計実施時間（電話Aによる支援）],
                 cdv.[コース_メールＡ_回数] [計画上の実施回数（e-mailAによる支援）],
                 cdv.[コース_支援Ａ_ポイント] [計画上によるポイント（支援A)],
                 cdv.[コース_個別Ｂ_回数] [計画上の実施回数（個別支援B）],
                 cdv.[コース_個別Ｂ_時間] [計画上の合計実施時間（個別支援B）],
                 cdv.[コース_電話Ｂ_回数] [計画上の実施回数（電話Bによる支援）],
                 cdv.[コース_電話Ｂ_時間] [計画上の合計実施時間（電話Bによる支援）],
                 cdv.[コース_メールＢ_回数] [計画上の実施回数（e-mailBによる支援）],
                 cdv.[コース_支援Ｂ_ポイント] [計画上によるポイント（支援B)],
                 cdv.[コース_合計_ポイント] [計画上によるポイント（合計)]
                 {addColumns}
                from
                 %table_保健指導明細% ms 
                left outer join %table_保健指導% ho ON ho.ID = ms.保健指導ID
                left outer join mm実施者 hp ON ms.実施者 = hp.id 
                left outer join %table_保健指導目標% mo ON ms.ID = mo.保健指導明細ID 
                left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 
                left outer join mm40_optHg_コース支援形態_v cdv on ho.指導コースID = cdv.SYS_コースID
                where %期間指定% and ms.種別 = 1
                 and {sql利用券整理番号}
                ";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn));
                sql = sql.Replace("%table_保健指導明細%", mmSqlTable保健指導明細(dn));
                sql = sql.Replace("%table_保健指導目標%", mmSqlTable保健指導目標(dn));
                sql = sql.Replace("%table_健診%", dn.Tables.sql共通);
                sql = sql.Replace("%期間指定%", sql条件句)
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件);
                // The WITH block has to lead the statement, so it is prepended only after every
                // placeholder is replaced.
                sql = sqlWithBlock() + sql;
                return sql;
            }

            /// <summary>
            /// Reports split initial interviews: rows come from the split table (alias ms), and the
            /// inner join drops any without a matching detail record ms0, which supplies the
            /// guidance link, targets and comment. The split row supplies date, form, time and
            /// staff, and no 種別 filter applies. Under period kind 0 the shared condition's ms.[実施日]
            /// is the split row's date.
            /// </summary>
            internal static string sql初回分割１(mm団体 dn, string sql条件句)
            {
                //HACK: 20191025公認版により指導機関番号と対応する更新を実施済
                var sql = @"
                select 
                 '5' [/],
                 mm.[個人_名前漢字] [氏名],
                 mm.[個人_被保険者証等記号] as  [被保険者証記号],
                 dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号],
                 right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
                 mm.[個人_生年月日] [生年月日],
                 mm.[個人_利用券整理番号] [利用券整理番号],
                 ho.[保健指導区分] [保健指導区分],     -- 第3期
                 case when mo.行動変容ステージ = 0 then NULL else mo.行動変容ステージ end [行動変容ステージ],
                 (select コース名 from mm40_optHg_コース見出し where id = ho.指導コースID) [保健指導コース名],
                 ms.実施日 [面接の実施日付],
                 case ms.支援形態
                    when 1 then 1
                    when 3 then 2
                    when 4 then 3
                    when 6 then 4 
                    when 11 then 5
                 end [面接による支援の支援形態],
                 ms.実施時間 [面接の実施時間],
                 hp.種別 [面接の実施者],
                 left(ms0.[コメント], 256) [初回面接情報],     -- 第3期
                 hp.[指導機関番号] [初回①の保健指導機関番号],     -- 第3期
                 hp.[指導機関名称] [初回①の保健指導機関名],     -- 第3期
                 case when ms.[初回未完了] = 1 then 1 end [初回未完了],     -- 第3期
                 cdv.コース_支援期間 [継続的支援予定期間],
                 mo.腹囲 [目標腹囲],
                 mo.体重 [目標体重],
                 mo.収縮期血圧 [目標収縮期血圧],
                 mo.拡張期血圧 [目標拡張期血圧],
                 mo.削減量_１日 [一日の削減目標エネルギー量],
                 mo.削減量_運動 [一日の運動による削減目標エネルギー量],
                 mo.削減量_食事 [一日の食事による削減目標エネルギー量],
                 cdv.[コース_合計_回数] [計画上の実施回数],
                 cdv.[コース_個別Ａ_回数] [計画上の実施回数（個別支援A）],
                 cdv.[コース_個別Ａ_時間] [計画上の合計実施時間（個別支援A）],
                 cdv.[コース_グループ_回数] [計画上の実施回数（グループ支援）],
                 cdv.[コース_グループ_時間] [合計実施時間（グループ支援）],
                 cdv.[コース_電話Ａ_回数] [計画上の実施回数（電話Aによる支援）],
                 cdv.[コース_電話Ａ_時間] [計画上の合計実施時間（電話Aによる支援）],
                 cdv.[コース_メールＡ_回数] [計画上の実施回数（e-mailAによる支援）],
                 cdv.[コース_支援Ａ_ポイント] [計画上によるポイント（支援A)],
                 cdv.[コース_個別Ｂ_回数] [計画上の実施回数（個別支援B）],
                 cdv.[コース_個別Ｂ_時間] [計画上の合計実施時間（個別支援B）],
                 cdv.[コース_電話Ｂ_回数] [計画上の実施回数（電話Bによる支援）],
                 cdv.[コース_電話Ｂ_時間] [計画上の合計実施時間（電話Bによる支援）],
                 cdv.[コース_メールＢ_回数] [計画上の実施回数（e-mailBによる支援）],
                 cdv.[コース_支援Ｂ_ポイント] [計画上によるポイント（支援B)],
                 cdv.[コース_合計_ポイント] [計画上によるポイント（合計)]
                 {addColumns}
                from
                    [{table_初回分割}] ms
                inner join [{table_保健指導明細}] ms0 ON ms0.id = ms.[保健指導明細ID]
                left outer join %table_保健指導% ho ON ho.ID = ms0.保健指導ID
                left outer join mm実施者 hp ON ms.実施者 = hp.id 
                left outer join %table_保健指導目標% mo ON ms0.ID = mo.保健指導明細ID 
                left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 
                left outer join mm40_optHg_コース支援形態_v cdv on ho.指導コースID = cdv.SYS_コースID
                where %期間指定%
                and {sql利用券整理番号}
                ";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn))
                    .Replace("%table_保健指導目標%", mmSqlTable保健指導目標(dn))
                    .Replace("%table_健診%", dn.Tables.sql共通)
                    .Replace("%期間指定%", sql条件句)
                    .Replace("{table_保健指導明細}", mmSqlTable保健指導明細(dn))
                    .Replace("{table_初回分割}", mmSqlTable保健指導初回分割(dn))
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件);
                sql = sqlWithBlock() + sql;
                return sql;
            }

            /// <summary>
            /// Emits one placeholder support row per interrupted guidance, from its 種別 1 record,
            /// when the guidance list view flags 途中終了 and no 種別 2 record has a 実施日. 支援回数 is fixed
            /// at 1 and the support fields are null. The institution's name has single quotes
            /// doubled so it stays a valid SQL string literal; no WITH block is added because mm実施者
            /// is not referenced.
            /// </summary>
            internal static string sql途中終了(mm団体 dn, string sql条件句, mm実施機関 org)
            {
                var sql = @"
select 
    '5' [/],
    mm.[個人_名前漢字] [氏名],
    mm.[個人_被保険者証等記号] as  [被保険者証記号],
    dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号], -- 全角
    right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
    mm.[個人_生年月日] [生年月日],
    mm.[個人_利用券整理番号] [利用券整理番号],
    1 [支援回数],
    null [支援の支援形態],
    null [支援の実施日付],
    null [支援の実施時間],
    null [支援のポイント],
    null [支援の実施者],
    null [支援A情報],     -- 第3期
    '{支援の保健指導機関番号}' [支援の保健指導機関番号],     -- 第3期
    '{支援の保健指導機関名}' [支援の保健指導機関名],     -- 第3期
    ts.中断日 [途中終了又は中断年月日]
    {addColumns}
from
    %table_保健指導明細% ms 
left outer join %table_保健指導% ho ON ho.ID = ms.保健指導ID
left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 
left outer join %table_途中終了% ts ON ms.保健指導ID = ts.保健指導ID 
left outer join {table_保健指導一覧_v} hov ON ms.保健指導ID = hov.SYS_ID
where %期間指定% and ms.種別 = 1
    and {sql利用券整理番号}
    and hov.[途中終了] = 1 
    and (select count(*) from %table_保健指導明細% where [保健指導ID] = ms.保健指導ID and [実施日] is not null and [種別] = 2) = 0
";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn));
                sql = sql.Replace("%table_保健指導明細%", mmSqlTable保健指導明細(dn));
                sql = sql.Replace("%table_健診%", dn.Tables.sql共通);
                sql = sql.Replace("%期間指定%", sql条件句)
                    .Replace("%table_途中終了%", mmSqlTable保健指導途中終了(dn))
                    .Replace("{table_保健指導一覧_v}", mmSqlTable保健指導一覧_v(dn))
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件)
                    .Replace("{支援の保健指導機関番号}", org.実施機関番号)
                    .Replace("{支援の保健指導機関名}", org.実施機関名.Replace("'", "''"));

                return sql;
            }

            /// <summary>
            /// Builds either continuous-support sheet from dated or undated records of 種別 2 or 4.
            /// "A" keeps 支援形態 1, 3, 4 and 6, "B" keeps 2, 5 and 7, and any other argument keeps
            /// all. 支援回数 comes from the numbering view, rows are ordered by it, and forms 6 and 7
            /// report an implementation time of 1.
            /// </summary>
            internal static string sql継続Ｂ(string mm支援種別, mm団体 dn, string sql条件句)
            {
                // 支援Ａか支援Ｂからの絞込みの条件句
                string sql継続的支援種別 = "1=1";
                // 支援情報列の列名を調整する
                string str支援情報列名 = "支援" + mm支援種別 + "情報";      // 支援A情報　or 支援Ｂ情報

                switch (mm支援種別)
                {
                    case "A":
                        sql継続的支援種別 = "ms.支援形態 in (1,3,4,6)";
                        break;
                    case "B":
                        sql継続的支援種別 = "ms.支援形態 in (2,5,7)";
                        break;
                }

                //HACK: 20191025公認版により指導機関番号と対応する更新を実施済
                var sql = @"
                select
                    '5' [/],
                    mm.[個人_名前漢字] [氏名],
                    mm.[個人_被保険者証等記号] as  [被保険者証記号],
                    dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号], -- 全角
                    right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
                    mm.[個人_生年月日] [生年月日],
                    mm.[個人_利用券整理番号] [利用券整理番号],
                    mso.通番 [支援回数],
                    ms.支援形態  [支援の支援形態],
                    ms.実施日 [支援の実施日付],
					case 
                        when ms.支援形態 in (6,7) then 1
					    else ms.実施時間
						end [支援の実施時間],
                    ms.ポイント [支援の実施ポイント],
                    hp.種別 [支援の実施者],
                 left(ms.[コメント], 256) [{支援情報}],     -- 第3期
                 hp.[指導機関番号] [支援の保健指導機関番号],     -- 第3期
                 hp.[指導機関名称] [支援の保健指導機関名],     -- 第3期
                    ts.中断日 [途中終了又は中断年月日]
                    {addColumns}
                from
                    %table_保健指導明細% ms
                left outer join
                    %Sql_継続的支援順序付け% mso 
                ON
                    mso.ID = ms.ID
                left outer join %table_保健指導% ho ON ms.保健指導ID = ho.id
                left outer join mm実施者 hp ON ms.実施者 = hp.id 
                left outer join %table_途中終了% ts ON ms.保健指導ID = ts.保健指導ID 
                left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 
                where 
                    %期間指定% and ms.種別 in (2, 4) 
                and
                    %sql_継続的支援種別%     -- 継続的支援
                and {sql利用券整理番号}
                order by mso.通番
                ";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn));
                sql = sql.Replace("%table_保健指導明細%", mmSqlTable保健指導明細(dn));
                sql = sql.Replace("%table_途中終了%", mmSqlTable保健指導途中終了(dn));
                sql = sql.Replace("%table_初回面接指導機関%", mmSqlTable初回面接指導機関一覧_v(dn));
                sql = sql.Replace("%table_健診%", dn.Tables.sql共通);
                sql = sql.Replace("%期間指定%", sql条件句);
                sql = sql.Replace("%Sql_継続的支援順序付け%", mmSqlTable保健指導明細_実施済通番_v(dn));
                sql = sql.Replace("%sql_継続的支援種別%", sql継続的支援種別)
                    .Replace("{支援情報}", str支援情報列名)
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件);

                sql = sqlWithBlock() + sql;
                return sql;
            }

            /// <summary>
            /// Selects mid-term evaluations (種別 = 3), with body and lifestyle values read from the
            /// evaluation record itself; forms 6 and 7 report an implementation time of 1.
            /// </summary>
            internal static string sql中間(mm団体 dn, string sql条件句)
            {
                //HACK: 20191025公認版により指導機関番号と対応する更新を実施済
                var sql = @"
                select 
                 '5' [/],
                 mm.[個人_名前漢字] [氏名],
                    mm.[個人_被保険者証等記号] as  [被保険者証記号],
                 dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号],  -- 全角
                 right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
                 mm.[個人_生年月日] [生年月日],
                 mm.[個人_利用券整理番号] [利用券整理番号],
                 ms.実施日 [中間評価の実施日付],
                 ms.支援形態 [中間評価の支援形態],
				case 
                    when ms.支援形態 in (6,7) then 1
					else ms.実施時間
					end [中間評価の実施時間],
                 ms.ポイント [中間評価の実施ポイント],
                 hp.種別 [中間評価の実施者],
                 ms.腹囲 [中間評価時の腹囲],
                 ms.体重 [中間評価時の体重],
                 ms.収縮期血圧 [中間評価時の収縮期血圧],
                 ms.拡張期血圧 [中間評価時の拡張期血圧],
                 ms.生活改善_食事 [中間評価時の生活習慣改善（栄養・食生活）],
                 ms.生活改善_運動 [中間評価時の生活習慣改善（身体活動）],
                 ms.生活改善_喫煙 [中間評価時の生活習慣改善（喫煙）],
                 left(ms.[コメント], 256) [中間評価情報],     -- 第3期
                 hp.[指導機関番号] [中間評価時の保健指導機関番号],     -- 第3期
                 hp.[指導機関名称] [中間評価時の保健指導機関名]     -- 第3期
                    {addColumns}
                from
                 %table_保健指導明細% ms 
                left outer join %table_保健指導% ho ON ms.保健指導ID = ho.id
                left outer join mm実施者 hp ON ms.実施者 = hp.id 
                left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 

                where %期間指定% and ms.種別 = 3
                 and {sql利用券整理番号}
                ";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn));
                sql = sql.Replace("%table_保健指導明細%", mmSqlTable保健指導明細(dn));
                sql = sql.Replace("%table_初回面接指導機関%", mmSqlTable初回面接指導機関一覧_v(dn));
                sql = sql.Replace("%table_健診%", dn.Tables.sql共通);
                sql = sql.Replace("%期間指定%", sql条件句)
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件);

                sql = sqlWithBlock() + sql;
                return sql;
            }

            /// <summary>
            /// Selects final evaluations (種別 4 or 5) and maps their form 1,2→1, 3→2, 4,5→3, 6,7→4.
            /// The joined hmg totals count and sum the dated 種別 2, 3 and 4 records of each guidance
            /// by form, where form 6 adds 1 to 個別Ａ_時間 and form 7 adds 1 to 個別Ｂ_時間. For example,
            /// forms 1 (20 minutes), 6 and 2 give 合計_回数 3 and 個別Ａ_時間 21.
            /// </summary>
            internal static string sql最終(mm団体 dn, string sql条件句)
            {
                //HACK: 20191025公認版により指導機関番号と対応する更新を実施済
                var sql = @"
                select 
                 '5' [/],
                 mm.[個人_名前漢字] [氏名],
                    mm.[個人_被保険者証等記号] as  [被保険者証記号],
                 dbo.mm全角数字(mm.[個人_被保険者証等番号]) [被保険者証番号], -- 全角
                 right('00' + mm.[個人_家族コード], 2) as [被保険者証等枝番],
                 mm.[個人_生年月日] [生年月日],
                 mm.[個人_利用券整理番号] [利用券整理番号],
                 ms.実施日   [評価の実施日付],
                 case 
                  when ms.支援形態 in (1, 2) then 1
                  when ms.支援形態 in (3) then 2
                  when ms.支援形態 in (4, 5) then 3
                  when ms.支援形態 in (6, 7) then 4
                 end  [評価の支援形態又は確認方法],
                 hp.種別     [評価の実施者],
                 ms.確認回数 [評価ができない場合の確認回数],
                 ms.腹囲     [評価時の腹囲],
                 ms.体重     [評価時の体重],
                 ms.収縮期血圧 [評価時の収縮期血圧],
                 ms.拡張期血圧 [評価時の拡張期血圧],
                 ms.生活改善_食事 [評価時の生活習慣改善（栄養・食生活）],
                 ms.生活改善_運動 [評価時の生活習慣改善（身体活動）],
                 ms.生活改善_喫煙 [評価時の生活習慣改善 (喫煙）],
                 left(ms.[コメント], 256) [実績評価情報],     -- 第3期
                 hp.[指導機関番号] [評価時の保健指導機関番号],     -- 第3期
                 hp.[指導機関名称] [評価時の保健指導機関名],     -- 第3期

                 合計_回数 [実施上の実施回数],
                 [個別Ａ_回数] [実施上の実施回数（個別支援A）],
                 [個別Ａ_時間] [実施上の合計実施時間（個別支援A）],
                 [グループ_回数] [実施上の実施回数（グループ支援）],
                 [グループ_時間] [実施上の合計実施時間（グループ支援）],
                 [電話Ａ_回数] [実施上の実施回数（電話Aによる支援）],
                 [電話Ａ_時間] [実施上の合計実施時間（電話Aによる支援）],
                 [メールＡ_回数] [実施上の実施回数（e-mailAによる支援）],
                 [支援Ａ_ポイント] [実施上の支援によるポイント（支援A)],
                 [個別Ｂ_回数] [実施上の実施回数（個別支援B）],
                 [個別Ｂ_時間] [実施上の合計実施時間（個別支援B）],
                 [電話Ｂ_回数] [実施上の実施回数（電話Bによる支援）],
                 [電話Ｂ_時間] [実施上の合計実施時間（電話Bによる支援）],
                 [メールＢ_回数] [実施上の実施回数（e-mailBによる支援）],
                 [支援Ｂ_ポイント] [実施上の支援によるポイント（支援B)],
                 [合計_ポイント] [実施上の支援によるポイント（合計)],
                 [喫煙指導_回数] [禁煙指導の実施回数],
                 [支援_終了日] [支援の終了日]
                    {addColumns}
                from
                 %table_保健指導明細% ms 
                left outer join %table_保健指導% ho ON ms.保健指導ID = ho.id
                left outer join mm実施者 hp ON ms.実施者 = hp.id 
                left outer join %table_健診% mm ON ho.健診ID = mm.健診_健診データ番号 
                left outer join (
                select
                 保健指導ID,
                 count(*) 合計_回数,
                 count(case when 支援形態 = 1 then 1 end) [個別Ａ_回数],
                 count(case when 支援形態 = 2 then 1 end) [個別Ｂ_回数],
                 count(case when 支援形態 = 3 then 1 end) [グループ_回数],
                 count(case when 支援形態 = 4 then 1 end) [電話Ａ_回数],
                 count(case when 支援形態 = 5 then 1 end) [電話Ｂ_回数],
                 count(case when 支援形態 = 6 then 1 end) [メールＡ_回数],
                 count(case when 支援形態 = 7 then 1 end) [メールＢ_回数],

                 sum(case when 支援形態 = 1 then 実施時間 when 支援形態 = 6 then 1 end) [個別Ａ_時間],
                 sum(case when 支援形態 = 2 then 実施時間 when 支援形態 = 7 then 1 end) [個別Ｂ_時間],
                 sum(case when 支援形態 = 3 then 実施時間 end) [グループ_時間],
                 sum(case when 支援形態 = 4 then 実施時間 end) [電話Ａ_時間],
                 sum(case when 支援形態 = 5 then 実施時間 end) [電話Ｂ_時間],
                 sum(case when 支援形態 = 6 then 実施時間 end) [メールＡ_時間],
                 sum(case when 支援形態 = 7 then 実施時間 end) [メールＢ_時間],

                 sum(case when 支援形態 in (1, 3, 4, 6) then ポイント end) [支援Ａ_ポイント],
                 sum(case when 支援形態 in (2, 5, 7) then ポイント end) [支援Ｂ_ポイント],
                 sum(ポイント) [合計_ポイント],

                 count(case when 生活改善_喫煙 > 0 then 1 end) [喫煙指導_回数],
                 max(実施日) [支援_終了日]
                from
                 %table_保健指導明細% 
                where
                 種別 in (2,3,4)  -- 初回面接と最終確認を除く
                 and ([実施日] is not NULL)
                group by
                 保健指導ID
                ) hmg
                ON ms.保健指導ID = hmg.保健指導ID
                where %期間指定% and ms.種別 in (4, 5) --SQL「途中終了_実施回数」で置き換える
                 and {sql利用券整理番号}
                ";
                sql = sql.Replace("%table_保健指導%", mmSqlTable保健指導(dn));
                sql = sql.Replace("%table_保健指導明細%", mmSqlTable保健指導明細(dn));
                sql = sql.Replace("%table_初回面接指導機関%", mmSqlTable初回面接指導機関一覧_v(dn));
                sql = sql.Replace("%table_健診%", dn.Tables.sql共通);
                sql = sql.Replace("%期間指定%", sql条件句)
                    .Replace("{sql利用券整理番号}", sql利用券整理番号_絞り込み条件);

                sql = sqlWithBlock() + sql;
                return sql;
            }

            /// <summary>
            /// 実施日または中断日を使用して期間を指定する
            /// </summary>
            /// <param name="dd1"></param>
            /// <param name="dd2"></param>
            /// <returns></returns>
            internal static string sql期間指定(DateTime dd1, DateTime dd2, mm団体 dn, int mm期間種別)
            {
                // 期間の指定がない場合
                string sql期間指定条件 = "1=1";

                // 期間の指定がある場合
                if (dd1 != new DateTime() && dd2 != new DateTime())
                {
                    // Reached only when both bounds are set; an unmatched kind keeps 1=1, which
                    // passes through Format unchanged.
                    switch (mm期間種別)
                    {
                        case 0:
                            sql期間指定条件 = "(ms.[実施日] between '{0}' and '{1}')";
                            break;
                        case 1:
                            // Kind 1 keeps every dated record of guidances whose initial
                            // interview, or a split part of it found through the left join, falls
                            // within the period.
                            sql期間指定条件 = @"
ho.[id] = any(
    select ms0.[保健指導ID] from {table_明細} ms0
    left outer join {table_初回分割} bk on ms0.[id] = bk.[保健指導明細ID]
    where ms0.[種別] in (1) 
    and (ms0.[実施日] between '{0}' and '{1}' or bk.[実施日] between '{0}' and '{1}')
) and ms.[実施日] is not null
";
                            break;
                        case 2:
                            // Kind 2 keeps every dated record of guidances that have a final
                            // evaluation (種別 4 or 5) in the period or an interruption date in it;
                            // union drops duplicate ids.
                            sql期間指定条件 = @"
ho.[id] = any(
    select [保健指導ID] from {table_明細} where [種別] in (4,5) and [実施日] between '{0}' and '{1}'
    union 
    select [保健指導ID] from {table_途中終了} where [中断日] between '{0}' and '{1}'
) and ms.[実施日] is not null
";
                            sql期間指定条件 = sql期間指定条件.Trim(); break;
                    }
                    // The table placeholders also use braces, so they must be replaced before
                    // string.Format, which would otherwise throw FormatException on them.
                    sql期間指定条件 = sql期間指定条件
                        .Replace("{table_明細}", mmSqlTable保健指導明細(dn))
                        .Replace("{table_途中終了}", mmSqlTable保健指導途中終了(dn))
                        .Replace("{table_初回分割}", mmSqlTable保健指導初回分割(dn));
                    // Fills {0} and {1} with the bounds' short date strings in the current
                    // culture's format; between includes both ends.
                    sql期間指定条件 = string.Format(sql期間指定条件, dd1.ToShortDateString(), dd2.ToShortDateString());
                }

                return sql期間指定条件;
            }
            /// <summary>
            /// Returns only the WITH clause defining mm実施者, so a select must follow it directly.
            /// Staff whose 指導機関ID is null or 0 get a fixed institution number and the name 医療保険者;
            /// others take their institution's 番号 and title.
            /// </summary>
            static string sqlWithBlock()
            {
                // ネットワーク版での利用を考慮して、ビューを定義せずwith文を使う
                var sql = @"
with
mm実施者 as
(
    -- ネットワーク版での利用を考慮して、共通ビューに団体情報をいれないようにWith文を使う
    select
	    hp.id, hp.[種別], 
	    case when isnull(hp.[指導機関ID], 0) = 0 then 5521111111 else org.[番号] end [指導機関番号],
	    case when isnull(hp.[指導機関ID], 0) = 0 then '医療保険者' else org.title end [指導機関名称]
    from [mm40_optHg_実施者] hp
    left outer join [mm40_optHg_指導機関] org on hp.指導機関ID = org.id
)";
                return sql;
            }
        }
        #endregion
    }
}

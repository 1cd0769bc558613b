/*
 * Builds one person's year-by-year view of health checkup values and claim flags from SQL Server
 * tables and views. doInit must run first: it copies the plugin's state and fills mmTableList with
 * the table and view names that every later method reads. doRebuildView_RA drops two per-insurer
 * views and recreates them for the current person, taking one of two paths chosen by the plugin's
 * xSoftware value. doSelect_dgvElapsedTbl_C and doGenerate_sql年度軸 then read both views and
 * left-join their rows onto a shared year axis. The person is fixed by sqlSurrogateKey, which is
 * written into every query and view as a numeric literal.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Collections.Generic;
using System.Windows.Forms;
using mm50simple;

namespace kdbPlg疾病管理一覧
{
    /// <summary>
    /// Holds per-session state copied from mmActivePlugin by doInit; the SQL methods take all names
    /// and keys from that state, so an instance is only usable after doInit.
    /// </summary>
    class kdbEngStatistics
    {
        /// <summary>
        /// Must be assigned before doInit, which reads status, organization, checkup year and
        /// insurer from it; the query methods later read xSoftware and xSurrogateKey from it on
        /// every call.
        /// </summary>
        internal mmPlugin mmActivePlugin = null;
        internal int mmStatus = 0;
        private mm団体 mmActive団体 = null;
        /// <summary>
        /// Copied in doInit; doCreateView_RA formats it as "yyyy" and passes that year to
        /// blkdbNendochk.
        /// </summary>
        private DateTime mm健診年度 = default(DateTime);


        /// <summary>
        /// Part of every kdb_ table and view name, so the two views are named per insurer, not per
        /// person; each rebuild replaces them with a definition that embeds the current person's
        /// key.
        /// </summary>
        internal string kdbActive保険者番号 = string.Empty;
        internal string kdbActive保険者名 = string.Empty;

        internal string Prefix = string.Empty;
        internal string 帳票No = string.Empty;
        internal string 帳票名 = string.Empty;

        internal List<string> MsgProcessList = new List<string>();
        internal List<string> MsgErrorList = new List<string>();
        internal List<string> MsgFreedomList = new List<string>();

        internal Dictionary<string, object> OuterObjectList = new Dictionary<string, object>();

        internal SqlConnection Singleton_SqlConn = null;


        /// <summary>
        /// Maps short labels to object names. Plain keys hold names with brackets, some with
        /// database and schema, for use inside queries. The "_TNOnly" keys hold bare names, used
        /// for drop, create and existence checks. Reading a key before doInit throws
        /// KeyNotFoundException.
        /// </summary>
        internal Dictionary<string, string> mmTableList = new Dictionary<string, string>();
        /// <summary>
        /// Appended only to the ReportsAggregated table name; the two view names do not include it.
        /// </summary>
        string GenerationTableSymbol = string.Empty;
        /// <summary>
        /// Bare name of the ReportsAggregated base table, which doSQLObjectExist checks; the views
        /// are not checked.
        /// </summary>
        string PrefixTableName = string.Empty;

        /// <summary>
        /// Organization id as three digits, part of the 突合結果 table name.
        /// </summary>
        string ゼロ埋め団体番号 = string.Empty;

        internal List<string> SQLWhereList = new List<string>();

        bool Finish_doInit = false;

        internal kdbEngStatistics()
        {

        }

        /// <summary>
        /// Fills the fields and every mmTableList entry from the plugin. It reads mmActivePlugin
        /// and mmActive団体 without a null check, so both must be set, and it must run before the
        /// view, query and existence methods.
        /// </summary>
        internal void doInit()
        {
            mmStatus = mmActivePlugin.Status;
            mmActive団体 = mmActivePlugin.xActive団体;
            mm健診年度 = mmActivePlugin.x健診年度;

            kdbActive保険者番号 = mmActivePlugin.xkdbActive保険者番号;
            kdbActive保険者名 = mmActivePlugin.xkdbActive保険者名;
            // Prefix and the report number and name are fixed; 帳票No and 帳票名 are overwritten before
            // each name below is built.
            Prefix = "ＫＤＢ疾病管理一覧";
            帳票No = string.Empty;
            帳票名 = string.Empty;

            //テーブル番号生成表記(2018年度は存在しないが、将来的な拡張性のために用意)
            GenerationTableSymbol = "A";


            //出力テーブル選定
            string 出力テーブル = string.Empty;


            //■□■KDBと多機能ＨＧ双方を繋ぐＫＥＹは年度を一意に識別するＴＮ【通し番号】だから、全員参照可能とする■□■
            //ｔmp・ＴＰ・ＴＢＬを統計で扱うので、ホワイトリストで登録しておく
            //<ReportsAggregatedテーブル作成時に付与したもの>
            帳票No = "xxx";
            帳票名 = "ReportsAggregated";
            // Example with insurer number 12345: the name becomes
            // [multimarker].[dbo].[kdb_12345_xxx_ReportsAggregated_A].
            mmTableList[帳票名] = string.Format("[{0}].[{1}].[{2}_{3}_{4}_{5}_{6}]",
                "multimarker", "dbo",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名, GenerationTableSymbol);


            // Same parts without database and schema, with every bracket stripped, for example
            // kdb_12345_xxx_ReportsAggregated_A. doSQLObjectExist passes this to ExistTable.
            出力テーブル = string.Format("[{0}_{1}_{2}_{3}_{4}]",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名, GenerationTableSymbol)
                .Replace("[", string.Empty)
                .Replace("]", string.Empty);
            PrefixTableName = 出力テーブル;//プレフィックス部分を別名保持(テーブル存在判定用)


            //<View付与前のtn≡ReportsAggregated.xxx_年度一意識別キー（KDB依存）>
            帳票No = "xxx";
            帳票名 = "ReportsAggregated_kdb_v";
            // The view names carry only a dbo schema prefix, for example
            // [dbo].[kdb_12345_xxx_ReportsAggregated_kdb_v], so queries resolve them in the
            // connection's current database.
            mmTableList[帳票名] = string.Format("[{0}].[{1}_{2}_{3}_{4}]",
                "dbo",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名);


            出力テーブル = string.Format("[{0}_{1}_{2}_{3}]",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名)
                .Replace("[", string.Empty)
                .Replace("]", string.Empty);
            // Bare view name, for example kdb_12345_xxx_ReportsAggregated_kdb_v. doDropView_RA and
            // the create methods use it, and doGenerate_sql年度軸 wraps it in its own brackets.
            mmTableList[帳票名 + "_" + "TNOnly"] = 出力テーブル;//年度軸用View作成Temp


            //<View付与前のtn≡健診データ.年度（健診依存）>
            帳票No = "xxx";
            帳票名 = "ReportsAggregated_mm_v";
            // Same pattern for the checkup-side view; only the name part differs.
            mmTableList[帳票名] = string.Format("[{0}].[{1}_{2}_{3}_{4}]",
                "dbo",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名);


            出力テーブル = string.Format("[{0}_{1}_{2}_{3}]",
                "kdb", kdbActive保険者番号, 帳票No, 帳票名)
                .Replace("[", string.Empty)
                .Replace("]", string.Empty);
            mmTableList[帳票名 + "_" + "TNOnly"] = 出力テーブル;//年度軸用View作成Temp



            // Tables.sql共通 is taken as a bare object name and placed in the multimarker database's
            // dbo schema.
            出力テーブル = mmActive団体.Tables.sql共通;
            出力テーブル = string.Format("[{0}].[{1}].[{2}]",
                "multimarker", "dbo",
                出力テーブル);
            mmTableList["共通_v"] = 出力テーブル;


            // The checkup table name is derived by text replacement. If the common name does not
            // contain "_共通_v", Replace changes nothing and both keys name the same object.
            出力テーブル = mmActive団体.Tables.sql共通
                .Replace("_共通_v", "_健診データ");
            出力テーブル = string.Format("[{0}].[{1}].[{2}]",
                "multimarker", "dbo",
                出力テーブル);
            mmTableList["健診データ"] = 出力テーブル;//健診データ


            // Pads to three digits by prefixing "000" and keeping the last three characters. Id 7
            // gives "0007", then "007"; id 1234 gives "0001234", then "234".
            ゼロ埋め団体番号 = "000" + mmActive団体.id;
            ゼロ埋め団体番号 = ゼロ埋め団体番号.Substring(ゼロ埋め団体番号.Length - 3, 3);
            // Example: [multimarker].[dbo].[kdb_12345_d007_突合結果]. The views join this table to
            // link KDB rows to checkup data numbers.
            mmTableList["突合結果"] = string.Format("[{0}].[{1}].[{2}_{3}_{4}_{5}]",
                "multimarker", "dbo", "kdb", kdbActive保険者番号, "d" + ゼロ埋め団体番号, "突合結果");
        }

        internal void doExec()
        {

        }

        /// <summary>
        /// Returns name, sex, age and birth date for the current person. In Multimarker mode they
        /// come from the checkup table; in KDB mode they come from ReportsAggregated. The name
        /// falls back from kanji to kana through isnull, and sex maps 1 to 男 and 2 to 女, with any
        /// other value giving null.
        /// </summary>
        internal DataTable doSelect_lbl個人情報()
        {
            string doSql = string.Empty;
            DataTable dt = null;

            if (mmActivePlugin.xSoftware == "Multimarker")
            {
                doSql = @"
                select
	                isnull([mm健診].[個人_名前漢字], [mm健診].[個人_名前カナ]) as [氏名],
	                case [mm健診].[個人_性別]
		                when 1 then '男'
		                when 2 then '女'
	                end as [性別],
	                [mm健診].[個人_年度末年齢] as [年齢],
	                [mm健診].[個人_生年月日] as [生年月日]
                from
	                {table_mm健診データ} as [mm健診]
                where
	                [mm健診].[健診_健診データ番号] = {mm健診_健診データ番号}
                ";
                doSql = doSql.Replace("{table_mm健診データ}", mmTableList["健診データ"]);
                // In Multimarker mode the plugin's surrogate key is compared with 健診_健診データ番号; in
                // KDB mode it is compared with xxx_サロゲートキー. The same key therefore means a
                // different thing depending on xSoftware.
                doSql = doSql.Replace("{mm健診_健診データ番号}", sqlSurrogateKey());
            }
            else if (mmActivePlugin.xSoftware == "KDB")
            {
                doSql = @"
                select
	                isnull([kdbxxx].[xxx_氏名], [kdbxxx].[xxx_氏名カナ]) as [氏名],
	                case [kdbxxx].[xxx_性別]
		                when 1 then '男'
		                when 2 then '女'
	                end as [性別],
	                [kdbxxx].[xxx_年齢] as [年齢],
	                [kdbxxx].[xxx_生年月日] as [生年月日]
                from
	                {ReportsAggregated} as [kdbxxx]
                where
	                [kdbxxx].[xxx_サロゲートキー] = {ReportsAggregated.xxx_サロゲートキー}
                ";
                doSql = doSql.Replace("{ReportsAggregated}", mmTableList["ReportsAggregated"]);
                doSql = doSql.Replace("{ReportsAggregated.xxx_サロゲートキー}", sqlSurrogateKey());
            }


            // If no row matches the key, the result table has no rows.
            dt = mm40Database.doSqlQuery(doSql);
            return dt;
        }


        /// <summary>
        /// Drops and recreates both views. Creation order differs by path because each path's
        /// second view reads the first. In KDB mode the mm view selects from the kdb view. In
        /// Multimarker mode the kdb view's latest-year branch selects from the mm view.
        /// </summary>
        internal void doRebuildView_RA()
        {
            // Dropping first is needed because create view fails when a view of that name already
            // exists.
            doDropView_RA(mmTableList["ReportsAggregated_kdb_v_TNOnly"], mmTableList["ReportsAggregated_mm_v_TNOnly"]);


            if (mmActivePlugin.xSoftware == "Multimarker")
            {
                doCreateView_RA(
                mmTableList["ReportsAggregated"], mmTableList["ReportsAggregated_kdb_v_TNOnly"], mmTableList["ReportsAggregated_mm_v_TNOnly"],
                mmTableList["健診データ"], mmTableList["共通_v"], mmTableList["突合結果"]
                );    
            }
            else if (mmActivePlugin.xSoftware == "KDB")
            {
                doCreateView_RA_KDB(
                mmTableList["ReportsAggregated"], mmTableList["ReportsAggregated_kdb_v_TNOnly"], mmTableList["ReportsAggregated_mm_v_TNOnly"],
                mmTableList["健診データ"], mmTableList["共通_v"], mmTableList["突合結果"]
                );
            }
        }

        /// <summary>
        /// Each drop runs only when ExistTable reports the view, so a first run with neither view
        /// present goes through without error.
        /// </summary>
        private void doDropView_RA(string tkdb_v, string tmm_v)
        {
            //まずKｄｂ依存対象テーブル
            if (mm40Database.ExistTable(tkdb_v))
            {
                mm40Database.doSqlExec("drop view " + tkdb_v);
            }

            //次にＨＧ健診依存対象テーブル
            if (mm40Database.ExistTable(tmm_v))
            {
                mm40Database.doSqlExec("drop view " + tmm_v);
            }
        }

        
        //テーブルが「KDB」とする場合
        private void doCreateView_RA_KDB(string tra, string tkdb_v, string tmm_v, string t健診, string t共通_v, string t突合結果)
        {
            // KDB path. The kdb view holds every ReportsAggregated row with a 突合結果 match that
            // belongs to the same person as the row with this surrogate key. The mm view then
            // holds that person's checkup history.
            string doSql = string.Empty;


            string gyearchk = mm健診年度.ToString("yyyy");

            /// ここにSQL文定義を記述する
            doSql = @"
            create view {ReportsAggregated_kdb_v}
            as
                ---■□■今回対象となる個人の【KDB】情報■□■---
                with
                --ReportsAggregated.xxx_サロゲートキーを突合Keyとして個人一意識別キーを取得する
                group_unique as
                (
                    select
                        [kdbxxx].[xxx_被保険者証番号],
                        [kdbxxx].[xxx_生年月日],
                        [kdbxxx].[xxx_性別],
                        [kdbxxx].[xxx_氏名カナ],
                        [kdbxxx].[xxx_年度一意識別キー]
                    from
                        {ReportsAggregated} as [kdbxxx]
                    where
                        [kdbxxx].[xxx_サロゲートキー] = {ReportsAggregated.xxx_サロゲートキー}
                )

                --個人一意識別キーに該当する個人の全【KDB】情報を取得する
                select
                    [kdbxxx].*
                from
                    [group_unique]
                inner join
				    (
				    	select 
				    		a.*,
				    		b.[MM_健診データ番号]
				    	from
                        	{ReportsAggregated} as a
				    	inner join
				    		{突合結果} b
				    	on
				    		a.[xxx_サロゲートキー] = b.[KDB_サロゲートキー]
				    	
				    ) as [kdbxxx]
                on
                (
                    right('００００００００００００００００００００' + rtrim(ltrim(isnull([kdbxxx].[xxx_被保険者証番号],''))), 20) = 
                    right('００００００００００００００００００００' + rtrim(ltrim(isnull([group_unique].[xxx_被保険者証番号],''))), 20)
                    and
                    [kdbxxx].[xxx_生年月日] = [group_unique].[xxx_生年月日]
                    and
                    [kdbxxx].[xxx_性別] = [group_unique].[xxx_性別]
                    and
		            rtrim(ltrim(isnull([kdbxxx].[xxx_氏名カナ],''))) = 
		            rtrim(ltrim(isnull([group_unique].[xxx_氏名カナ],'')))
                )
            ";
            // Placeholders are filled by plain text replacement; the surrogate key is inserted as
            // a number from sqlSurrogateKey.
            doSql = doSql.Replace("{ReportsAggregated_kdb_v}", tkdb_v);
            doSql = doSql.Replace("{ReportsAggregated}", tra);
            doSql = doSql.Replace("{ReportsAggregated.xxx_サロゲートキー}", sqlSurrogateKey());
            doSql = doSql.Replace("{突合結果}", t突合結果);

            // The kdb view must exist before the next statement, because the mm view definition
            // selects from it.
            mm40Database.doSqlExec(doSql);



            // group_unique takes the rows for the highest 年度一意識別キー among kdb rows that have a
            // checkup number. kojin reads the organization's identity columns from the matching
            // common row. The final select returns every common row with those identity values and
            // 健診回数 = 1. Example: checkup-linked keys 2016 and 2018 give 2018.
            doSql = @"
            create view {ReportsAggregated_mm_v}
            as
                ---■□■今回対象となる個人の【MM】情報■□■---
                with
                -- KDB突合せ情報から対象者の経年情報と健診データ番号を取得
                group_unique as
                (
                	select
                		a.[XXX_年度一意識別キー],
                		a.[MM_健診データ番号]
                	from
                		{ReportsAggregated_kdb_v} a
                	inner join
                	(
                    	select
                			max([xxx_年度一意識別キー]) [年度]
                    	from
                        	{ReportsAggregated_kdb_v}
                		where 
                			{ReportsAggregated_kdb_v}.[MM_健診データ番号] IS NOT NULL
                	) b
                	on a.[XXX_年度一意識別キー] = b.[年度]
                )
                ,
                --個人識別項目の取得
                kojin as
                (
                	select
                		{個人識別項目}
                	from
                		[group_unique] [gu]
                	inner join
                		{共通_v} [mm共通_v]
                	on [gu].[XXX_年度一意識別キー] = [mm共通_v].[年度]
                    and [gu].[MM_健診データ番号] = [mm共通_v].[健診_健診データ番号]		
                )
                
                --最新年度の健診データ番号から経年情報を個人識別項目をもとに取得
                 select 
                     [mm共通_v].*
                 from
                 	 [kojin] as [ko]
                 inner join 
                     {共通_v} as [mm共通_v]
                 on
                 	 {On個人識別キー}
                 where
                 	--個人識別項目で突き合わせ	
                    [mm共通_v].[健診回数] = 1            ";
            doSql = doSql.Replace("{ReportsAggregated_kdb_v}", tkdb_v);
            doSql = doSql.Replace("{ReportsAggregated_mm_v}", tmm_v);
            doSql = doSql.Replace("{ReportsAggregated}", tra);
            doSql = doSql.Replace("{ReportsAggregated.xxx_サロゲートキー}", sqlSurrogateKey());
            doSql = doSql.Replace("{共通_v}", t共通_v);
            // The select list and the join condition come from mm個人識別 for the active organization;
            // the aliases [ko] and [mm共通_v] must match those used in the view text above.
            doSql = doSql.Replace("{個人識別項目}", mm個人識別.sql列名(mmActive団体, ""));
            doSql = doSql.Replace("{On個人識別キー}", mm個人識別.sqlOn個人識別キー(mmActive団体, "[ko]", "[mm共通_v]"));

            mm40Database.doSqlExec(doSql);
        }

        //テーブルが「Multimarker」とする場合
        private void doCreateView_RA(string tra, string tkdb_v, string tmm_v, string t健診, string t共通_v, string t突合結果)
        {
            string doSql = string.Empty;
            DataTable dt = null;

            /// ここにSQL文定義を記述する
            doSql = @"
            create view {ReportsAggregated_mm_v}
            as
	            ---■□■今回対象となる個人の【MM】情報■□■---
	            with
	            --健診データ.健診_健診データ番号を突合Keyとして個人一意識別キーを取得する
	            group_unique as
	            (
		            select
			            [mm健診].*
		            from
			            {健診データ} as [mm健診]
		            where
			            [mm健診].[健診_健診データ番号] = {健診データ.健診_健診データ番号}
	            )

	            --MM個人識別項目に該当する個人の全【MM】情報を取得する
	            select 
		            [mm共通_v].*
	            from
		            {共通_v} as [mm共通_v]
	            inner join
		            [group_unique] as [mm健診]
	            on
	            (
		            {個人識別項目}
	            )
	            where
		            [mm共通_v].[健診回数] = 1

            --with check option;
            ";



            doSql = doSql.Replace("{ReportsAggregated_mm_v}", tmm_v);
            doSql = doSql.Replace("{健診データ}", t健診);
            doSql = doSql.Replace("{健診データ.健診_健診データ番号}", sqlSurrogateKey());
            doSql = doSql.Replace("{共通_v}", t共通_v);

            // Identity columns come from mm40_団体.団体_個人識別キー as a '+'-separated list. For example,
            // "A+B" becomes [mm共通_v].[A] = [mm健診].[A] and [mm共通_v].[B] = [mm健診].[B].
            List<string> 個人識別キー = new List<string>();
            dt = null;

            string dosql = string.Empty;
            dosql = @"
            select
	            [団体_個人識別キー]
            from
	            [mm40_団体]
            where
	            [団体番号] = {団体番号}
            ";
            dosql = dosql.Replace("{団体番号}", mmActive団体.id.ToString());
            dt = mm40Database.doSqlQuery(dosql);
            // Reads only the first row. If the organization has no row, Rows[0] throws. If the
            // value is null, Split throws.
            foreach (var i in dt.Rows[0].Field<string>(0).Split('+').ToList())
            {
                個人識別キー.Add(string.Format("[mm共通_v].[{0}] = [mm健診].[{0}]", i));
            }



            // The equalities are joined with and, so a common row matches only when every listed
            // identity column is equal.
            if (個人識別キー.Count > 1) doSql = doSql.Replace("{個人識別項目}", string.Join(" and ", 個人識別キー.ToArray()));
            else doSql = doSql.Replace("{個人識別項目}", 個人識別キー[0]);

            mm40Database.doSqlExec(doSql);


            //------------KDB用Viewの作成------------
            //--軸年度----
            string syear = mm健診年度.ToString("yyyy");
            // blkdbNendochk is true when 突合結果 has a row for this checkup data number. The KDB link
            // then comes straight from that row; otherwise it comes from the latest MM_年度 linked
            // to any checkup in the mm view.
            bool chk = blkdbNendochk(syear, t突合結果);
            string useNendba = string.Empty;
            if (chk)
            {
                //★健診の年度で、突合結果にある場合
                useNendba = @"
			        group_unique as
	                (
					    	select
					    		a.*
					    	from
			                {突合結果} as a
					    	where
					    		a.[MM_健診データ番号] = {健診データ.健診_健診データ番号}
	                )
                ";
                // Only the checkup number and the match table are needed here; the CTE reads no
                // view.
                useNendba = useNendba.Replace("{健診データ.健診_健診データ番号}", sqlSurrogateKey());
                useNendba = useNendba.Replace("{突合結果}", t突合結果);
            }
            else
            {
                //★最新年度
                useNendba = @"
                 --健診データより最新年度のKDB突合情報を採用
                    maxnendo as
                    (
                        select
                            max(a.[MM_年度])[年度]
                        from
                            {突合結果} as a
			    			inner join
			    				{ReportsAggregated_mm_v} b
                        on
                            a.[MM_健診データ番号] = b.[健診_健診データ番号]
					)
					,
			        group_unique as
	                (
					    	select
					    		aa.*
					    	from
					    		(
		                		select
			                		a.*
		                		from
			                		{突合結果} as a
			    					inner join
			    						{ReportsAggregated_mm_v} b
					    			on 
			    						a.[MM_健診データ番号] = b.[健診_健診データ番号]
			    				) aa
					    	inner join
					    		maxnendo bb
					    	on
					    		aa.[MM_年度] = bb.[年度]
	                )
                ";
                useNendba = useNendba.Replace("{ReportsAggregated_mm_v}", tmm_v);
                useNendba = useNendba.Replace("{突合結果}", t突合結果);
            }


            //KDB用Viewの作成
            doSql = @"
            create view {ReportsAggregated_kdb_v}
            as
                ---■□■今回対象となる個人の【KDB】情報■□■---
                with
                    {sql年度}
				-- 最新年度のKDB突合せ情報から対象者の経年情報と健診データ番号を以下の条件で取得
				--「被保険者証番号+性別+生年月日+カナ氏名」
                select
                    [kdbxxx].*
                from
                    {ReportsAggregated} as [kdbxxx]
                inner join
                    [group_unique] as [mm健診]
                on
                    right('００００００００００００００００００００' + rtrim(ltrim(isnull([kdbxxx].[xxx_被保険者証番号],''))), 20) = 
                    right('００００００００００００００００００００' + rtrim(ltrim(isnull([mm健診].[KDB_被保険者証番号],''))), 20)
                and
                    [kdbxxx].[xxx_生年月日] = [mm健診].[KDB_生年月日]
                and
                    [kdbxxx].[xxx_性別] = [mm健診].[KDB_性別]
                and
		            rtrim(ltrim(isnull([kdbxxx].[xxx_氏名カナ],''))) = 
		            rtrim(ltrim(isnull([mm健診].[KDB_氏名カナ],'')))
            ";

            // The chosen CTE text is inserted first and already has its own names filled in; the
            // replacements after it fill the view name and the ReportsAggregated table.
            doSql = doSql.Replace("{sql年度}", useNendba);
            doSql = doSql.Replace("{ReportsAggregated_kdb_v}", tkdb_v);
            doSql = doSql.Replace("{ReportsAggregated_mm_v}", tmm_v);
            doSql = doSql.Replace("{健診データ}", t健診);
            doSql = doSql.Replace("{健診データ.健診_健診データ番号}", sqlSurrogateKey());
            doSql = doSql.Replace("{突合結果}", t突合結果);
            doSql = doSql.Replace("{ReportsAggregated}", tra);

            mm40Database.doSqlExec(doSql);
        }

        /// <summary>
        /// Returns SQL text for the year axis as literal rows. It first queries the distinct years
        /// present in either view, so both views must already exist. Each year then becomes a
        /// select of a constant.
        /// </summary>
        private string doGenerate_sql年度軸()
        {
            //健診データ.年度・ReportsAggregated.xxx_個人年度結合キーの中でのminimum～maximum
            //個人毎可変版とする
            //※症状検査値を継続性の問題から年度のminimum～健診データ.年度のmaximumでの時系列変化にすると、作成時間が無駄に膨れ上がる。

            string sql = string.Empty;
            DataTable dt = null;

            // union removes duplicate years across the two views, so each year appears once on the
            // axis. The result has no set order; the caller sorts with order by.
            sql = @"
            --個人毎可変版
            with
            group_年度軸kdb as
            (
	            select
		            [kdbxxx].[xxx_年度一意識別キー] as [年度]
	            from
		            [{ReportsAggregated_kdb_v}] as [kdbxxx]
            ),
            group_年度軸mm as
            (
	            select
		            [mm共通_v].[年度] as [年度]
	            from
		            [{ReportsAggregated_mm_v}] as [mm共通_v]
            )

            select [年度] from [group_年度軸kdb]
            union
            select [年度] from [group_年度軸mm]

            --全データ固定版
            ";

            // The bare view names are placed inside the brackets that the query text already
            // supplies.
            sql = sql.Replace("{ReportsAggregated_kdb_v}", mmTableList["ReportsAggregated_kdb_v_TNOnly"]);
            sql = sql.Replace("{ReportsAggregated_mm_v}", mmTableList["ReportsAggregated_mm_v_TNOnly"]);
            dt = mm40Database.doSqlQuery(sql);






            //最終的に出力用クエリを生成する
            sql = string.Empty;
            // A separator goes before every row except the first, so N years give N selects joined
            // by N−1 union all. union all is enough because the years are already distinct.
            if (dt.Rows.Count > 0)
            {
                foreach (DataRow dr in dt.Rows)
                {
                    if (sql != string.Empty)
                    {
                        sql += Environment.NewLine;

                        //【統計用】年度軸はunionを利用する
                        sql += "union all";

                        sql += Environment.NewLine;
                    }

                    // Each value passes through mm40Database.sqlCString to become the literal in
                    // its select.
                    sql += string.Format("select {0} as [年度]", mm40Database.sqlCString(dr[0]));
                }
            }
            else
            {
                //年度がないときは空の年度軸とする
                sql = "select null as [年度] where 1 = 0";
            }


            return sql;
        }

        /// <summary>
        /// Returns one row per axis year for the current person, joining checkup values and colour
        /// codes from the mm view with claim, medication and test flags from the kdb view.
        /// doRebuildView_RA must have built both views first.
        /// </summary>
        internal DataTable doSelect_dgvElapsedTbl_C()
        {
            string sql = string.Empty;
            string sql修正1 = string.Empty;
            string sql修正2 = string.Empty;

            DataTable dt = null;

            //情報提供
            sql = @"select title
                from mm40_optHg_m保健指導レベルD
                where title in('情報提供（治受）','情報提供（治○）')";
            dt = mm40Database.doSqlQuery(sql);

            if (dt.Rows.Count > 0)
            {
                //本来存在しないものを投薬として判定を変更する
                sql修正1 = @"update mm40_optHg_m保健指導レベルD
                    set title = '情報提供（薬受）'
                    where id = 10";
                sql修正2 = @"update mm40_optHg_m保健指導レベルD
                    set title = '情報提供（薬○）'
                    where id = 11";

                mm40Database.doSqlExec(sql修正1);
                mm40Database.doSqlExec(sql修正2);
            }

            // Every group joins the axis by year with a left outer join, so a year missing from a
            // view gives nulls for that group. A view with two rows for the same year repeats that
            // year in the output.
            sql = @"
            with
            --健診データ.年度・ReportsAggregated.xxx_個人年度結合キーの中でのminimum～maximum
            group_年度軸 as
            (
	            {doGenerate_sql年度軸}
            ),

            ---■□■今回対象となる個人の【MM】【KDB】情報■□■---
            --▼ここで、列定義をおこなう▼

            --健診【MM】
            group_健診 as
            (
	            select
		            convert(nvarchar(10), '健診') as [SYS_Category_健診],

		            [年度] as [SYS_年度健診],

		            [身長] as [身長],
		            [体重] as [体重],
		            [ＢＭＩ] as [BMI],
		            [危険因子_ＢＭＩ判定] as [SYS_Color_BMI],
		            [腹囲] as [腹囲],
		            [危険因子_腹囲判定] as [SYS_Color_腹囲],

		            [中性脂肪] as [中性脂肪],
		            [危険因子_中性脂肪判定] as [SYS_Color_中性脂肪],
		            [ＨＤＬコレステロール] as [HDLｺﾚｽﾃﾛｰﾙ],
		            [危険因子_ＨＤＬコレステロール判定] as [SYS_Color_HDLｺﾚｽﾃﾛｰﾙ],
		            [ＡＳＴ] as [AST(GOT)],
		            [危険因子_ＡＳＴ判定] as [SYS_Color_AST(GOT)],
		            [ＡＬＴ] as [ALT(GPT)],
		            [危険因子_ＡＬＴ判定] as [SYS_Color_ALT(GPT)],
		            [γ－ＧＴ] as [γ-GT(γ-GTP)],
		            [危険因子_γ－ＧＴ判定] as [SYS_Color_γ-GT(γ-GTP)],

		            [収縮期血圧] as [収縮期血圧],
		            [危険因子_収縮期血圧判定] as [SYS_Color_収縮期血圧],
		            [拡張期血圧] as [拡張期血圧],
		            [危険因子_拡張期血圧判定] as [SYS_Color_拡張期血圧],
		            [血清尿酸] as [尿酸],
		            [危険因子_尿酸判定] as [SYS_Color_尿酸],

		            [空腹時血糖] as [空腹時血糖],
		            [危険因子_血糖判定] as [SYS_Color_空腹時血糖],
		            [随時血糖] as [随時血糖],
		            [危険因子_血糖判定] as [SYS_Color_随時血糖],
		            [ＨｂＡ１ｃ_ＮＧＳＰ] as [HbA1c(NGSP)],
		            [危険因子_ＨｂＡ１ｃ判定] as [SYS_Color_HbA1c(NGSP)],
		            [尿糖_テキスト] as [尿糖],
		            [危険因子_尿糖判定] as [SYS_Color_尿糖],

		            [血清クレアチニン] as [血清ｸﾚｱﾁﾆﾝ],
		            [危険因子_クレアチニン判定] as [SYS_Color_血清ｸﾚｱﾁﾆﾝ],
		            [腎機能_ｅＧＦＲ] as [eGFR(糸球体ろ過量)],
		            [危険因子_ｅＧＦＲ判定] as [SYS_Color_eGFR(糸球体ろ過量)],
		            [尿蛋白_テキスト] as [尿蛋白],
		            [危険因子_尿蛋白判定] as [SYS_Color_尿蛋白],
		            [尿潜血_テキスト] as [尿潜血],
		            [危険因子_尿潜血判定] as [SYS_Color_尿潜血],

		            [ＬＤＬコレステロール] as [LDLｺﾚｽﾃﾛｰﾙ],
		            [危険因子_ＬＤＬコレステロール判定] as [SYS_Color_LDLｺﾚｽﾃﾛｰﾙ],

		            rtrim(ltrim(isnull([心電図所見１], ''))) + ' ' + 
		            rtrim(ltrim(isnull([心電図所見２], ''))) + ' ' + 
		            rtrim(ltrim(isnull([心電図所見３], ''))) as [心電図],
		            case
			            when [眼底検査_キースワグナー分類] is not null then 'KW' + [眼底検査_キースワグナー分類_テキスト]
			            when [眼底検査_シェイエ分類Ｈ] is not null then 'H' + [眼底検査_シェイエ分類Ｈ_テキスト] + 'S' + [眼底検査_シェイエ分類Ｓ_テキスト] 
		            end as [眼底検査],
		            case
			            when [危険因子_眼底ＫＷ分類判定] > [危険因子_眼底Ｈ判定] and [危険因子_眼底ＫＷ分類判定] > [危険因子_眼底Ｓ判定] then [危険因子_眼底ＫＷ分類判定]
			            when [危険因子_眼底Ｈ判定] > [危険因子_眼底Ｓ判定] then [危険因子_眼底Ｈ判定]
			            else [危険因子_眼底Ｓ判定]
		            end as [SYS_Color_眼底検査],

		            [ヘマトクリット値] as [ﾍﾏﾄｸﾘｯﾄ],
		            [危険因子_ヘマトクリット判定] as [SYS_Color_ﾍﾏﾄｸﾘｯﾄ],
		            [血色素量] as [血色素(ﾍﾓｸﾞﾛﾋﾞﾝ)],
		            [危険因子_血色素判定] as [SYS_Color_血色素(ﾍﾓｸﾞﾛﾋﾞﾝ)],

                    [腎機能_ＣＫＤ重症度分類] as [CKD重症度分類],

		            case
			            --第1～2期
			            when
			            (
				            case
					            when
						            ([空腹時血糖] >= 126 or [随時血糖] >= 200 or [ＨｂＡ１ｃ_ＮＧＳＰ] >= 6.5 or [服薬２_血糖] = 1)
						            and
						            case
							            when [腎機能_ｅＧＦＲ] < 30 then 4
							            when [尿蛋白] >= 3 then 3
							            when [尿蛋白] in (1, 2) then 1
						            end = 1
					            then 1
				            end
			            ) = 1 then convert(nvarchar(5), '第1～2期')
			            --第3期
			            when
			            (
				            case
					            when
						            ([空腹時血糖] >= 126 or [随時血糖] >= 200 or [ＨｂＡ１ｃ_ＮＧＳＰ] >= 6.5 or [服薬２_血糖] = 1)
						            and
						            case
							            when [腎機能_ｅＧＦＲ] < 30 then 4
							            when [尿蛋白] >= 3 then 3
							            when [尿蛋白] in (1, 2) then 1
						            end = 3
					            then 1
				            end
			            ) = 1 then convert(nvarchar(5), '第3期')
			            --第4期
			            when
			            (
				            case
					            when
						            ([空腹時血糖] >= 126 or [随時血糖] >= 200 or [ＨｂＡ１ｃ_ＮＧＳＰ] >= 6.5 or [服薬２_血糖] = 1)
						            and
						            case
							            when [腎機能_ｅＧＦＲ] < 30 then 4
							            when [尿蛋白] >= 3 then 3
							            when [尿蛋白] in (1, 2) then 1
						            end = 4
					            then 1
				            end
			            ) = 1 then convert(nvarchar(5), '第4期')
		            end as [糖尿病性腎症重症化予防],

		            [メタボ_判定結果] as [ﾒﾀﾎﾞﾘｯｸｼﾝﾄﾞﾛｰﾑ判定],
		            [危険因子_メタボリック判定] as [SYS_Color_ﾒﾀﾎﾞﾘｯｸｼﾝﾄﾞﾛｰﾑ判定],

		            [m4].[title] as [保健指導ﾚﾍﾞﾙ],
		            [危険因子_階層化判定] as [SYS_Color_保健指導ﾚﾍﾞﾙ]

		            --[保健指導レベル_テキスト] as [保健指導ﾚﾍﾞﾙ]
		            --[階層化_結果] as [保健指導ﾚﾍﾞﾙ]
	            from
		            {ReportsAggregated_mm_v} as [mm共通_v]
	            left outer join
		            [multimarker].[dbo].[mm40_optHg_m保健指導レベルD] as [m4]
	            on
		            (
			            case
				            when [階層化_ステップ４] in (1,2,4) then [階層化_ステップ４]
				            when [階層化_ステップ４_治療中] = 1 and [階層化_受診勧奨] >= 1 then 10
				            when [階層化_ステップ４_治療中] = 1 and [階層化_受診勧奨] = 0 then 11
				            when [階層化_ステップ４_治療中] = 0 and [階層化_受診勧奨] >= 1 then 12
				            when [階層化_ステップ４_治療中] = 0 and [階層化_受診勧奨] = 0 then 13
				            else [階層化_ステップ４]
			            end
		            ) = [m4].[id]
            ),

            --レセプト【KDB】
            group_レセプト as
            (
	            select
		            convert(nvarchar(10), 'レセプト') as [SYS_Category_レセプト],

	            --【KDB間】架け橋
		            [xxx_年度一意識別キー] as [SYS_年度レセプト],

	            -------レセプト-------
		            [xxx_高血圧症] as [高血圧症],
		            [xxx_脂質異常症] as [脂質異常症],
		            [xxx_糖尿病] as [糖尿病],
		            [xxx_１型糖尿病] as [糖尿病(1型)],
		            [xxx_網膜症] as [糖尿病性網膜症],
		            [xxx_腎症] as [糖尿病性腎症],
		            [xxx_神経障害] as [糖尿病性神経症],
		            [xxx_地域包括診療料等] as [地域包括診療料],

		            [xxx_動脈硬化症] as [動脈硬化症],

		            [xxx_脳卒中] as [脳卒中],
		            [xxx_脳出血] as [脳出血],
		            [xxx_脳梗塞] as [脳梗塞],

		            [xxx_虚血性心疾患] as [虚血性心疾患],
		            [xxx_心筋梗塞] as [心筋梗塞],
		            [xxx_狭心症] as [狭心症],

		            [xxx_慢性腎臓病] as [慢性腎臓病],

		            [xxx_脂肪肝] as [脂肪肝],
		            [xxx_高尿酸血症] as [高尿酸血症],
		            [xxx_歯肉炎・歯周病] as [歯肉炎/歯周病]
	            from
		            {ReportsAggregated_kdb_v} as [kdbxxx]
            ),

            --投薬(糖尿病)【KDB】
            [group_投薬(糖尿病)] as
            (
	            select
		            convert(nvarchar(10), '投薬(糖尿病)') as [SYS_Category_投薬(糖尿病)],

	            --【KDB間】架け橋
		            [xxx_年度一意識別キー] as [SYS_投薬(糖尿病)年度],

	            -------投薬(糖尿病)-------
		            [xxx_糖尿病投薬治療] as [糖尿病投薬],
		            [xxx_αＧＩ] as [αGI],
		            [xxx_ＳＵ剤] as [SU剤],
		            [xxx_グリニド] as [ｸﾞﾘﾆﾄﾞ],
		            [xxx_ビグアナイド] as [ﾋﾞｸﾞｱﾅｲﾄﾞ],
		            [xxx_インスリン抵抗] as [ｲﾝｽﾘﾝ抵抗],
		            [xxx_インスリン注射] as [ｲﾝｽﾘﾝ注射],
		            [xxx_ＤＰＰ４阻害剤] as [DPP4阻害剤]
	            from
		            {ReportsAggregated_kdb_v} as [kdbxxx]
            ),

            --投薬【KDB】
            group_投薬 as
            (
	            select
		            convert(nvarchar(10), '投薬') as [SYS_Category_投薬],

	            --【KDB間】架け橋
		            [xxx_年度一意識別キー] as [SYS_投薬年度],

	            -------投薬-------
		            [xxx_高血圧症投薬治療] as [高血圧症投薬],
		            [xxx_脂質異常症投薬治療] as [脂質異常症投薬],
		            [xxx_脳卒中投薬治療] as [脳卒中投薬],
		            [xxx_虚血性心疾患投薬治療] as [虚血性心疾患投薬]
	            from
		            {ReportsAggregated_kdb_v} as [kdbxxx]
            ),

            --検査・指導【KDB】
            [group_検査・指導] as
            (
	            select
		            convert(nvarchar(10), '検査・指導') as [SYS_Category_検査・指導],

	            --【KDB間】架け橋
		            [xxx_年度一意識別キー] as [SYS_検査・指導年度],

	            -------検査・指導-------
		            [xxx_HｂA１ｃ検査] as [HbA1c検査],
		            [xxx_生活習慣病管理料] as [生活習慣病管理料],
		            [xxx_栄養指導料] as [栄養指導料]
	            from
		            {ReportsAggregated_kdb_v} as [kdbxxx]
            )



            select
	            [年度軸].[年度],
	            [健診].*,
	            [レセプト].*,
	            [糖尿病].*,
	            [投薬].*,
	            [検査・指導].*
            from
	            [group_年度軸] as [年度軸]
            left outer join
	            [group_健診] as [健診]
            on
	            [年度軸].[年度] = [健診].[SYS_年度健診]
            left outer join
	            [group_レセプト] as [レセプト]
            on
	            [年度軸].[年度] = [レセプト].[SYS_年度レセプト]
            left outer join
	            [group_投薬(糖尿病)] as [糖尿病]
            on
	            [年度軸].[年度] = [糖尿病].[SYS_投薬(糖尿病)年度]
            left outer join
	            [group_投薬] as [投薬]
            on
	            [年度軸].[年度] = [投薬].[SYS_投薬年度]
            left outer join
	            [group_検査・指導] as [検査・指導]
            on
	            [年度軸].[年度] = [検査・指導].[SYS_検査・指導年度]
            order by
	            [年度軸].[年度] asc
            ";

            // The year axis is generated first, and that runs its own query against both views.
            sql = sql.Replace("{doGenerate_sql年度軸}", doGenerate_sql年度軸());
            sql = sql.Replace("{団体番号}", string.Format("{0:000}", mmActive団体.id));
            // Here the bracketed view names from mmTableList are used, not the bare _TNOnly names.
            sql = sql.Replace("{ReportsAggregated_mm_v}", mmTableList["ReportsAggregated_mm_v"]);
            sql = sql.Replace("{ReportsAggregated_kdb_v}", mmTableList["ReportsAggregated_kdb_v"]);


            dt = mm40Database.doSqlQuery(sql);


            return dt;
        }

        /// <summary>
        /// Parses the plugin key as a long with the invariant culture and writes it back as digits.
        /// Surrounding spaces and a leading sign are accepted, so " 42 " gives "42". Null throws
        /// ArgumentNullException, non-digits throw FormatException, and values outside the long
        /// range throw OverflowException.
        /// </summary>
        private string sqlSurrogateKey()
        {
            //サロゲートキーは数値としてSQL文に埋め込む
            return long.Parse(mmActivePlugin.xSurrogateKey, NumberStyles.Integer, CultureInfo.InvariantCulture)
                .ToString(CultureInfo.InvariantCulture);
        }

        /// <summary>
        /// Reports whether the ReportsAggregated base table exists, using the bare name stored by
        /// doInit; it does not check the two views.
        /// </summary>
        internal bool doSQLObjectExist()
        {
            return mm40Database.ExistTable(PrefixTableName);
        }

        /// <summary>
        /// Returns true when 突合結果 holds at least one row whose MM_健診データ番号 equals the surrogate key;
        /// doCreateView_RA uses this to choose how the KDB link is found.
        /// </summary>
        private bool blkdbNendochk(string nendo, string t突合結果)
        {
            bool bl = false;
            string dosql = string.Empty;

            dosql = @"
                select
			        a.[MM_年度]
		        from
			        {突合結果} as a
				where
					a.[MM_健診データ番号] = {健診データ.健診_健診データ番号}
            ";
            dosql = dosql.Replace("{健診データ.健診_健診データ番号}", sqlSurrogateKey());
            dosql = dosql.Replace("{突合結果}", t突合結果);
            var dt = mm40Database.doSqlQuery(dosql);
            if (dt.Rows.Count > 0) bl = true;

            //戻り値をセットする
            return bl;
        }
    }

}

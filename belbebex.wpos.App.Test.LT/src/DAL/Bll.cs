/*
 * Fills, queries and deletes rows of a Product table in two databases, one reached through
 * connStrBefore and one through connStrAfter, so the same work can be run against both. Insert
 * methods read the highest ProdCode, add one, and write rows with consecutive 13-digit codes. Each
 * row mixes random class and brand codes, read from the ClsItem and BrandItem tables through
 * BigDataDataContext, with a random entry from a fixed word list and fixed column values. All raw
 * SQL goes through Dal, which opens and closes a connection for every statement. Query and delete
 * methods select rows by the year of CreatedTime.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Diagnostics;

namespace belbebex.wpos.App.Test.LT.DAL
{
    public class Bll
    {
        /// <summary>
        /// Both connection strings are resolved once for each Bll instance. Methods named Before,
        /// and Add5000Wan, use connStrBefore; methods named After use connStrAfter.
        /// </summary>
        private string connStrBefore = BigDataDataContext.ConnectionSetting("connStrBefore", "DevServer");
        private string connStrAfter = BigDataDataContext.ConnectionSetting("connStrAfter", "AfterpartitionDevServer");
        /// <summary>
        /// This LINQ context feeds the random code pickers. sList and brandList hold only the
        /// result of the most recent table read and are replaced on every pick.
        /// </summary>
        BigDataDataContext context = new BigDataDataContext();
        List<ClsItem> sList = new List<ClsItem>();
        List<BrandItem> brandList = new List<BrandItem>();
        Stopwatch sw; 
        Dal d;
        Bll b;
        DataSet ds;
        Random r;
 
        private List<string> stringlist = new List<string>() { "wanggong", "祸不单行", "大麻及", "打麻将", 
            "往老家", "王老吉", "策马本地藤", "大红灯笼", "飞流直下", "衡从这次从", "东倒西歪", "飞奔", "重拳出击", 
            "猎豹", "红娘", "铁娘子", "中擅自", "各自肥皂", "妮维娅", "欧莱雅", "海飞丝", "小道", 
            "阿侧rdfsd", "防盗锁fkj", "棍棒能够", "空降分队", "CS舱九苦", "王任意1545", "打抱不平", "催renliex" };
        #region 准备操作数据库，读数据到集合中

        /// <summary>
        /// Loads every BrandItem row into memory. BrandCodeRandom calls this on each pick, so every
        /// generated row costs one full read of the table.
        /// </summary>
        public List<BrandItem> GetBrandItemList()
        {
            return context.BrandItem.Select(s => s).ToList();
        }
        public List<ClsItem> GetClsItemList()
        {
            return context.ClsItem.Select(s => s).ToList();
        }
        /// <summary>
        /// Random.Next(0, 9) returns 0 through 8, so BrandItem must hold at least nine rows. With
        /// fewer, the indexer throws ArgumentOutOfRangeException. Only the first nine rows in the
        /// list's order can ever be chosen.
        /// </summary>
        public string BrandCodeRandom()
        {
            BrandItem ls = new BrandItem();
            r = new Random();
            int num = r.Next(0, 9);
            brandList = this.GetBrandItemList();
            ls = brandList[num];
            return ls.BrandCode;
        }
        /// <summary>
        /// Random.Next(0, 29) returns an index from 0 through 28, which always falls inside the
        /// thirty-entry word list. The chosen word becomes ProdName in the insert statements.
        /// </summary>
        public string StringRandom()
        {
            r = new Random();
            int num = r.Next(0, 29);
            return stringlist[num];
        }
        /// <summary>
        /// Rereads ClsItem and picks index 0 through 8, so the table needs at least nine rows, as
        /// with BrandCodeRandom.
        /// </summary>
        public string ClsCodeRandom()
        {
            ClsItem ls = new ClsItem();
            r = new Random();
            int num = r.Next(0, 9);
            sList = this.GetClsItemList();
            ls = sList[num];
            return ls.ClsCode;
        }
        /// <summary>
        /// Builds a random CreatedTime whose year is 2008 through 2013, because the upper bound of
        /// Random.Next is exclusive. The generated rows therefore fall into those years for the
        /// year-based queries and deletes.
        /// </summary>
        public DateTime CreateTimeRandom()
        {
            r = new Random();
            int year = r.Next(2008, 2014);//年份
            int month = r.Next(1, 12);//月份
            int day=0;//天数
            switch (month)
            { 
                case 1:
                case 3:
                case 5:
                case 7:
                case 8:
                case 10:
                case 12:
                    day = r.Next(1, 31);//天数
                    break;
                
            }
            if(month==2)
            {
                if (year % 4 == 0)
                {
                    day = r.Next(1, 28);//天数
                }
                else
                {
                    day = r.Next(1, 29);//天数
                }
            }
            else
            {
                day = r.Next(1, 30);//天数
            }
            int hour = r.Next(0, 23);//小时
            int minute = r.Next(0, 59);//分
            int second = r.Next(0, 59);//秒
            // The parts are joined into text and parsed by Convert.ToDateTime under the current
            // culture. For example, 2010, 5, 17, 8, 3 and 9 give "2010/5/17 8:3:9".
            string strDateTime=year+"/"+month+"/"+day+" "+hour+":"+minute+":"+second;
            return Convert.ToDateTime(strDateTime);
        }
        #endregion
        #region 分区前操作语句
        /// <summary>
        /// Keep the alias exper, because QueryMaxId reads the result column by that name. The
        /// maximum is returned as text, and callers convert it to a number.
        /// </summary>
        public string SelectPidMaxBefore()
        {
            d = new Dal();
            string sql = "select max(ProdCode) as exper from Product";
            return d.QueryMaxId(sql,connStrBefore);
        }
        public string SelectPidMaxAfter()
        {
            d = new Dal();
            string sql = "select max(ProdCode) as exper from Product";
            return d.QueryMaxId(sql,connStrAfter);
        }
        /// <summary>
        /// Inserts 1000 rows with consecutive codes that start one above the current maximum and
        /// returns the sum of affected-row counts, which is 1000 when every insert succeeds. For
        /// example, a maximum of 0000050001002 gives codes 0000050001003 through 0000050002002.
        /// </summary>
        public int Add1000Before()
        {
            b = new Bll();
            d = new Dal();
            // The table must already hold a ProdCode that parses as a number. On an empty table
            // MAX returns NULL, QueryMaxId turns it into an empty string, and Convert.ToInt32
            // throws FormatException.
            int max = Convert.ToInt32(b.SelectPidMaxBefore())+1;
            int iCount = 0;
            sw = new Stopwatch();
            sw.Start();
            for (int i = max; i < max + 1000; i++)
            {
                string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
                string iCode = null;
                // Left-pads the number to 13 digits, so 50001003 becomes "0000050001003".
                iCode = i.ToString().PadLeft(13, '0');
                // CreatedTime is DateTime.Now turned into text with the current culture and sent
                // as a literal. Each row calls ClsCodeRandom and BrandCodeRandom, and each of
                // those rereads its whole table.
                string strEnd = "('"+iCode+"','"+this.ClsCodeRandom()+"','"+this.BrandCodeRandom()+"','000000','"+this.StringRandom()+"','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + DateTime.Now + "',null,null)";
                // Each row is a separate statement on a fresh connection. Dal returns the
                // affected-row count, normally 1, and the loop adds these up.
                iCount += d.ExecuteNonQuey(strStart + strEnd,connStrBefore);
            }
            sw.Stop();
            return iCount;
        }
        /// <summary>
        /// Inserts a single row whose code is one above the current maximum, with CreatedTime set
        /// to now, and returns Dal's affected-row count.
        /// </summary>
        internal int AddOneBefore()
        {
            d = new Dal();
            int iCount = 0;
            b = new Bll();
            int max = Convert.ToInt32(b.SelectPidMaxBefore()) + 1;
            string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
            string iCode = null;
            iCode = max.ToString().PadLeft(13, '0');
            string strEnd = "('" + iCode + "','" + this.ClsCodeRandom() + "','" + this.BrandCodeRandom() + "','000000','" + this.StringRandom() + "','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + DateTime.Now + "',null,null)";
            iCount = d.ExecuteNonQuey(strStart + strEnd, connStrBefore);
            return iCount;
        }
        /// <summary>
        /// Inserts rows from one above the current maximum up to code 50,000,000 inclusive. With a
        /// maximum of 49999998 it writes 49999999 and 50000000 and returns 2. If the maximum is
        /// already 50,000,000 or higher, the loop does not run and the method returns 0.
        /// </summary>
        internal int Add5000Wan()
        {
            d = new Dal();
            int iCount=0;
            b =new Bll();
            int max = Convert.ToInt32(b.SelectPidMaxBefore()) + 1;
            string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
            for (int i =max ; i<=50000000; i++)
            {
                string iCode = null;
                iCode = i.ToString().PadLeft(13, '0');
                // CreatedTime comes from CreateTimeRandom instead of DateTime.Now, so these rows
                // spread over 2008 to 2013 and can be found by Query1000Before and
                // DeleteOneYearBefore.
                string strEnd = "('" + iCode + "','" + this.ClsCodeRandom() + "','" + this.BrandCodeRandom() + "','000000','" + this.StringRandom() + "','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + this.CreateTimeRandom() + "',null,null)";
                iCount += d.ExecuteNonQuey(strStart+strEnd,connStrBefore);
                
            }
            return iCount;
          
        }


        internal DataSet QueryOneBefore(string code)
        {
            string strSql = "select * from Product where ProdCode='0000050001003'";
            ds = new DataSet();
            d = new Dal();
            ds = d.Query(strSql, connStrBefore);
            return ds;
        }


        /// <summary>
        /// Returns the 1000 rows with the highest ProdCode whose CreatedTime falls in the given
        /// year. For 2010 the filter reads "Year(CreatedTime) =2010". Fewer rows come back when the
        /// year has fewer.
        /// </summary>
        internal DataSet Query1000Before(int dateTime)
        {
            string strSql = "select top 1000 * from Product where Year(CreatedTime) =" + dateTime + " order by ProdCode desc ";
            d = new Dal();
            ds = new DataSet();
            ds = d.Query(strSql, connStrBefore);
            return ds;
        }
        /// <summary>
        /// Removes every row created in the given year and returns how many rows were deleted. A
        /// year with no rows returns 0.
        /// </summary>
        internal int DeleteOneYearBefore(int year)
        {
            string strSql = "delete from Product where Year(CreatedTime)=" + year;
            d = new Dal();
            return d.ExecuteNonQuey(strSql, connStrBefore);
        }

        /// <summary>
        /// Runs the same year-based delete on the connStrAfter database.
        /// </summary>
        internal int DeleteOneYearAfter(int year)
        {
            string strSql = "delete from Product where Year(CreatedTime)=" + year;
            d = new Dal();
            return d.ExecuteNonQuey(strSql, connStrAfter);
        }

        #endregion

        #region 分区后操作语句



        /// <summary>
        /// Runs the same top-1000 year query as Query1000Before, but on connStrAfter.
        /// </summary>
        internal DataSet Query1000After(int dateTime)
        {
            string strSql = "select top 1000 * from Product where Year(CreatedTime) =" + dateTime + " order by ProdCode desc";
            d = new Dal();
            ds = new DataSet();
              ds = d.Query(strSql, connStrAfter);
            return ds;
        }

        internal DataSet QueryOneAfter(string code)
        {
            string strSql = "select * from Product where ProdCode='0000050001003'";
            d = new Dal();
            ds = new DataSet();
            ds = d.Query(strSql, connStrAfter);
            return ds;
        }



        /// <summary>
        /// Reads the maximum through this instance's SelectPidMaxAfter and then inserts 1000
        /// consecutive rows with CreatedTime set to now on connStrAfter. The same empty-table
        /// FormatException applies.
        /// </summary>
        internal int Add1000After()
        {
            int max = Convert.ToInt32(this.SelectPidMaxAfter()) + 1;
            int iCount = 0;
            sw = new Stopwatch();
            d = new Dal();
            b = new Bll();
            sw.Start();
            for (int i = max; i < max + 1000; i++)
            {
                string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
                string iCode = null;
                iCode = i.ToString().PadLeft(13, '0');
                string strEnd = "('" + iCode + "','" + this.ClsCodeRandom() + "','" + this.BrandCodeRandom() + "','000000','" + this.StringRandom() + "','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + DateTime.Now + "',null,null)";
                iCount += d.ExecuteNonQuey(strStart + strEnd,connStrAfter);
            }
            sw.Stop();

            return iCount;
        }

        /// <summary>
        /// Inserts one row with the next code on connStrAfter, the same way AddOneBefore does on
        /// connStrBefore.
        /// </summary>
        internal int AddOneAfter()
        {
            d = new Dal();
            int iCount = 0;
            b = new Bll();
            int max = Convert.ToInt32(b.SelectPidMaxAfter()) + 1;
            string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
            string iCode = null;
            iCode = max.ToString().PadLeft(13, '0');
            string strEnd = "('" + iCode + "','" + this.ClsCodeRandom() + "','" + this.BrandCodeRandom() + "','000000','" + this.StringRandom() + "','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + DateTime.Now + "',null,null)";
            iCount = d.ExecuteNonQuey(strStart + strEnd, connStrAfter);
            return iCount;
        }

        /// <summary>
        /// Fills connStrAfter up to code 87,381,000 inclusive with random CreatedTime values, and
        /// returns 0 when the maximum already reaches that bound.
        /// </summary>
        internal int Add5000WanAfter()
        {
            d = new Dal();
            int iCount = 0;
            b = new Bll();
            int max = Convert.ToInt32(b.SelectPidMaxAfter()) + 1;
            string strStart = "INSERT INTO Product(ProdCode,ClsCode,BrandCode,BarCode,ProdName,ShortName,AidCode,ColorSize,ColorGrpCode,SizeGrpCode,SupCode,Spec,ProdAdr,Unit ,PUnit,PUnitAmt,ProdType,IsIntCount,BoxCode,BoxPrice,StdPrice,StdOPrice ,VipPrice1,VipPrice2,VipPrice3,WPrice,PSPrice,OTax,STax,PControl,ValidDays,GatherRate,ProdMemo1,ProdMemo2,TakeRate,Deleted,CreatedUser,CreatedTime,ModifiedUser,ModifiedTime)VALUES";
            for (int i = max; i <= 87381000; i++)
            {
                string iCode = null;
                iCode = i.ToString().PadLeft(13, '0');
                string strEnd = "('" + iCode + "','" + this.ClsCodeRandom() + "','" + this.BrandCodeRandom() + "','000000','" + this.StringRandom() + "','商品','01;0101;010101','#FF','123','456','as','加快sdfj','PrddAdr','ge','p',200.777,'1','1','0000122',2000.444,30333.33,4444.4444,2222.222,2111.111,'2011.111',5555.55,666.66,777.777,8888.888,'dfd',1111,20,'jksdfs三大件咖啡色','sdfjks科技开发加快捐款捐',12,0,'tester','" + this.CreateTimeRandom() + "',null,null)";
                iCount += d.ExecuteNonQuey(strStart +strEnd,connStrAfter);
                
            }
            return iCount;
            
        }
        #endregion

    }
}

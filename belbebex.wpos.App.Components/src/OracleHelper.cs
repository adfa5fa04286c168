/*
 * Calls stored procedures in an Oracle database through System.Data.OracleClient and returns each
 * result as a DataTable. The constructor picks one of two data sources and checks the connection
 * once. Each public method then builds its parameter array, with the inputs first and one Cursor
 * output last, and hands it to ExecProcedure. ExecProcedure reuses the single OracleCommand held
 * by the instance and replaces its text and parameters on each call, so one instance must serve
 * one call at a time. ISO8859_GB2312 is a separate text helper that uses no connection.
 */
using System;
using System.Text;
using System.Data;
using System.Data.OracleClient;


namespace belbebex.wpos.App.Components
{
    public class OracleHelper
    {
        private OracleConnection conn;
        private OracleCommand cmd;
        /// <summary>
        /// Only 1 and 2 select a data source. Any other value leaves the connection string empty,
        /// and Open then fails in the constructor. The connection opens right away to check it and
        /// is then closed; each query opens it only while it runs.
        /// </summary>
        public OracleHelper(int card)
        {
            string strconn = "";
            if (card == 1)
            {
                strconn = "User ID=dbusrint;Password=YOUR_PASSWORD;Data Source=crmls";
            }
            if (card == 2)
            {
                strconn = "User ID=dbusrint;Password=YOUR_PASSWORD;Data Source=pcmls";
            }
            try
            {
                conn = new OracleConnection(strconn);
                if (conn.State != ConnectionState.Open)
                {
                    conn.Open();
                }
                // The connection is closed straight after the check. OracleDataAdapter.Fill opens
                // a closed connection for the call and closes it again, so queries still work.
                conn.Close();
                cmd = new OracleCommand();
                cmd.Connection = conn;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //查询会员

   
        public DataTable findcust(string vtrack)
        {

            OracleParameter[] parameters = {
					new OracleParameter("vtrack", OracleType.VarChar),
					new OracleParameter("vmktcode", OracleType.VarChar),
					new OracleParameter("vjygs", OracleType.VarChar),
					new OracleParameter("resultcursor", OracleType.Cursor)};
            // Only the track comes from the caller; vmktcode and vjygs are fixed to "201" and
            // "002" for every lookup.
            parameters[0].Value = vtrack;
            parameters[1].Value = "201";
            parameters[2].Value = "002";
            // The loop bound must equal the number of inputs, here 3, so that only the cursor at
            // the last index is left as output.
            for (int i = 0; i < 3; i++)
            {
                parameters[i].Direction = ParameterDirection.Input;
            }
            parameters[3].Direction = ParameterDirection.Output;
            try
            {
                return ExecProcedure("pkg_delphihy.java_findcust_intf", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //积分计算
        public DataTable getcalcjf(string vtype, decimal vseqno, string vmktcode, string vjygs,string vdjlb, string vcommercial, string vtermno, decimal vfpbm,string voperator,string vtrack2, decimal vxfje,decimal oldvseqno,string olddate)
        {
            OracleParameter[] parameters = {
					new OracleParameter("vtype", OracleType.VarChar),
					new OracleParameter("vseqno", OracleType.Float),
					new OracleParameter("vmktcode", OracleType.VarChar),
					new OracleParameter("vjygs", OracleType.VarChar),
					new OracleParameter("vdjlb", OracleType.VarChar),
					new OracleParameter("vcommercial", OracleType.VarChar),
					new OracleParameter("vtermno", OracleType.VarChar),
					new OracleParameter("vfpbm", OracleType.Float),
					new OracleParameter("voperator", OracleType.VarChar),
					new OracleParameter("vtrack1", OracleType.VarChar),
					new OracleParameter("vtrack2", OracleType.VarChar),
					new OracleParameter("vtrack3", OracleType.VarChar),
					new OracleParameter("vxfje", OracleType.Float),
					new OracleParameter("oldvseqno", OracleType.Float),
					new OracleParameter("olddate", OracleType.VarChar),
					new OracleParameter("resultcursor", OracleType.Cursor)};

            // Values are set by index, so they must follow the order of the array above. vtrack1
            // and vtrack3 are always sent as empty strings, and only vtrack2 comes from the
            // caller.
            parameters[0].Value = vtype;
            // Decimal arguments go into parameters declared as OracleType.Float.
            parameters[1].Value = vseqno;
            parameters[2].Value = vmktcode;
            parameters[3].Value = vjygs;
            parameters[4].Value = vdjlb;
            parameters[5].Value = vcommercial;
            parameters[6].Value = vtermno;
            parameters[7].Value = vfpbm;
            parameters[8].Value = voperator;
            parameters[9].Value = "";
            parameters[10].Value = vtrack2;
            parameters[11].Value ="";
            parameters[12].Value = vxfje;
            parameters[13].Value = oldvseqno;
            parameters[14].Value = olddate;
            // Indexes 0 to 14 are inputs and index 15 is the cursor. Adding a parameter means
            // moving both this bound and the output index.
            for (int i = 0; i < 15; i++)
            {
                parameters[i].Direction = ParameterDirection.Input;
            }
            parameters[15].Direction = ParameterDirection.Output;
            try
            {
                return ExecProcedure("pkg_delphihy.java_getcalcjf_intf", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        //查询面值卡名称
        public DataTable findmzk(string vtrack)
        {

            OracleParameter[] parameters = {
					new OracleParameter("track1", OracleType.VarChar),
					new OracleParameter("track2", OracleType.VarChar),
					new OracleParameter("track3", OracleType.VarChar),
					new OracleParameter("resultcursor", OracleType.Cursor)};
            // Only track2 carries the caller's value; track1 and track3 are sent empty.
            parameters[0].Value = "";
            parameters[1].Value = vtrack;
            parameters[2].Value = "";
            for (int i = 0; i < 3; i++)
            {
                parameters[i].Direction = ParameterDirection.Input;
            }
            parameters[3].Direction = ParameterDirection.Output;
            try
            {
                return ExecProcedure("pkg_delphi5.getsp_findmzk", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //发送面值卡消费信息
        public DataTable sendmzknew(string mkt, float xfseq,string syjh, float fphm, string syyh, string paycode, float je, float kye, string payno, string tpe)
        {
            OracleParameter[] parameters = {
					new OracleParameter("mkt", OracleType.VarChar),
					new OracleParameter("xfseq", OracleType.VarChar),
					new OracleParameter("syjh", OracleType.VarChar),
					new OracleParameter("fphm", OracleType.VarChar),
					new OracleParameter("syyh", OracleType.VarChar),
					new OracleParameter("paycode", OracleType.VarChar),
					new OracleParameter("je", OracleType.VarChar),
					new OracleParameter("kye", OracleType.VarChar),
					new OracleParameter("payno", OracleType.VarChar),
					new OracleParameter("tpe", OracleType.VarChar),
					new OracleParameter("resultcursor", OracleType.Cursor)};
            parameters[0].Value = mkt;
            // The float arguments xfseq, fphm, je and kye are bound to parameters declared as
            // VarChar.
            parameters[1].Value = xfseq;
            parameters[2].Value = syjh;
            parameters[3].Value = fphm;
            parameters[4].Value = syyh;
            parameters[5].Value = paycode;
            parameters[6].Value = je;
            parameters[7].Value = kye;
            parameters[8].Value = payno;
            parameters[9].Value = tpe;
            // There are ten inputs at indexes 0 to 9, with the cursor at index 10.
            for (int i = 0; i < 10; i++)
            {
                parameters[i].Direction = ParameterDirection.Input;
            }
            parameters[10].Direction = ParameterDirection.Output;
            try
            {
                return ExecProcedure("pkg_delphi5.getsp_sendmzk_new", parameters);
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        //对存储过程调用
        private DataTable ExecProcedure(string storedProcName, OracleParameter[] parameters)
        {
            try
            {
                cmd.CommandText = storedProcName;
                cmd.CommandType = CommandType.StoredProcedure;
                // Clearing is required because cmd is shared; without it, the previous call's
                // parameters would still be attached and sent with this procedure.
                cmd.Parameters.Clear();
                foreach (OracleParameter parameter in parameters)
                {
                    cmd.Parameters.Add(parameter);
                }

                OracleDataAdapter da = new OracleDataAdapter(cmd);
                DataSet ds = new DataSet();

                // Fill runs the procedure and reads the returned cursor into the DataSet as a
                // table.
                da.Fill(ds);
                // Only the first table is returned; if Fill produced no table, indexing throws
                // rather than returning null.
                return ds.Tables[0];
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        #region 中文编码转换

        public string ISO8859_GB2312(string read)
        {
            // Each character is turned back into one ISO-8859-1 byte, and the bytes are decoded as
            // GB2312. Text whose GB2312 bytes were read as Latin-1 becomes readable again, with
            // each pair of such characters forming one double-byte character. Characters above
            // U+00FF have no Latin-1 byte and become question marks.
            Encoding code1 = Encoding.GetEncoding("iso8859-1");
            Encoding code2 = Encoding.GetEncoding("gb2312");
            byte[] bt1 = code1.GetBytes(read);
            return code2.GetString(bt1);
        }
      #endregion







    }
}

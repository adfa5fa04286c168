/*
 * Row classes for order grids. One holds orders and two identically shaped ones hold detail lines.
 * Each keeps a row number plus string columns filled by the constructor. The row number can be
 * read only through ColRowNo, while the other columns have getters and setters. The order row
 * turns its creation time into a display string once, at construction. Any later change must
 * therefore assign ColCreateTime as an already formatted string.
 */
using System;

namespace allaZa.GridData
{
    /// <summary>
    /// 订单信息的gridclass
    /// </summary>
    public class OrderInfoGridClass
    {
        //行数
        public int _colRowNo;

        //订单ID
        private string _colOrderId;
        //订单编号
        private string _colOrderCode;
        //创建时间
        private string _colCreateTime;
        //状态
        private string _colStatus;

        /// <summary>
        /// The order ID is taken as a string despite its n prefix, and the status as display text.
        /// </summary>
        public OrderInfoGridClass(int currRowNum, string nOrderId, string sOrderCode, DateTime dtCreateTime, string sStatus)
        {
            _colRowNo = currRowNum;
            _colOrderId = nOrderId;
            _colOrderCode = sOrderCode;
            // "tt" inserts the current culture's AM/PM designator before a 12-hour "hh". A 14:05
            // time therefore becomes "PM02:05" under en-US after the date part. The
            // Convert.ToDateTime call returns the same DateTime it is given.
            _colCreateTime = Convert.ToDateTime(dtCreateTime).ToString("yyyy-MM-dd tthh:mm");
            _colStatus = sStatus;
        }

        /// <summary>
        /// Read-only. The row number can change only through the public _colRowNo field.
        /// </summary>
        public int ColRowNo
        {
            get { return _colRowNo; }
        }

        public string ColOrderId
        {
            get { return _colOrderId; }
            set { _colOrderId = value; }
        }

        public string ColOrderCode
        {
            get { return _colOrderCode; }
            set { _colOrderCode = value; }
        }

        public string ColCreateTime
        {
            get { return _colCreateTime; }
            set { _colCreateTime = value; }
        }

        public string ColStatus
        {
            get { return _colStatus; }
            set { _colStatus = value; }
        }

    }

    /// <summary>
    /// 已配送明细信息的gridclass
    /// </summary>
    public class HaveSendedDetailInfoGridClass
    {
        //行数
        public int _colRowNo;

        //订单ID
        private string _colOrderId;
        //菜单名称
        private string _colDetailName;
        //数量
        private string _colQty;

        /// <summary>
        /// The quantity arrives as a string, so no number formatting happens here.
        /// </summary>
        public HaveSendedDetailInfoGridClass(int currRowNum, string nOrderId, string sDetailName, string dQty)
        {
            _colRowNo = currRowNum;
            _colOrderId = nOrderId;
            _colDetailName = sDetailName;
            _colQty = dQty;
        }

        public int ColRowNo
        {
            get { return _colRowNo; }
        }

        public string ColOrderId
        {
            get { return _colOrderId; }
            set { _colOrderId = value; }
        }

        public string ColDetailName
        {
            get { return _colDetailName; }
            set { _colDetailName = value; }
        }

        public string ColQty
        {
            get { return _colQty; }
            set { _colQty = value; }
        }

    }

    /// <summary>
    /// 明细提醒信息的gridclass
    /// </summary>
    public class DetailInfoNoticeGridClass
    {
        //行数
        public int _colRowNo;

        //订单ID
        private string _colOrderId;
        //菜单名称
        private string _colDetailName;
        //数量
        private string _colQty;

        /// <summary>
        /// Same shape and behaviour as HaveSendedDetailInfoGridClass.
        /// </summary>
        public DetailInfoNoticeGridClass(int currRowNum, string nOrderId, string sDetailName, string dQty)
        {
            _colRowNo = currRowNum;
            _colOrderId = nOrderId;
            _colDetailName = sDetailName;
            _colQty = dQty;
        }

        public int ColRowNo
        {
            get { return _colRowNo; }
        }

        public string ColOrderId
        {
            get { return _colOrderId; }
            set { _colOrderId = value; }
        }

        public string ColDetailName
        {
            get { return _colDetailName; }
            set { _colDetailName = value; }
        }

        public string ColQty
        {
            get { return _colQty; }
            set { _colQty = value; }
        }

    }
}

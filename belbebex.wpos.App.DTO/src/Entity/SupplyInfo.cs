/*
 * Supplier record type that adds a static factory. The factory turns a SupplyEntity into a new
 * SupplyInfo by copying values one property at a time. Each copy goes through the SupplyEntity
 * setters, so the filtering rules for null and empty input apply to the copied values too.
 */
using System;

namespace belbebex.wpos.App.DTO.Entity
{
    [Serializable]
    public class SupplyInfo : SupplyEntity
    {
        /// <summary>
        /// Copies each of SupplyEntity's public properties onto a new instance, so a property added
        /// to SupplyEntity must also be added here or it keeps its default. A null entity throws
        /// NullReferenceException on the first read.
        /// </summary>
        public static SupplyInfo TransformInfo(SupplyEntity entity)
        {
            SupplyInfo info = new SupplyInfo();
            info.ID = entity.ID;
            info.SupCode = entity.SupCode;
            info.SupMemo = entity.SupMemo;
            info.SupName = entity.SupName;
            info.SupState = entity.SupState;
            info.THTotal = entity.THTotal;
            info.ZipCode = entity.ZipCode;
            info.AccountNo = entity.AccountNo;
            info.Address = entity.Address;
            info.AllowDays = entity.AllowDays;
            info.AidCode = entity.AidCode;
            info.Bank = entity.Bank;
            info.CreatedTime = entity.CreatedTime;
            info.CreatedUser = entity.CreatedUser;
            info.Deleted = entity.Deleted;
            // DscTotal may be null on the source; the setter ignores null, and the new instance's
            // field starts null anyway, so the result is still null.
            info.DscTotal = entity.DscTotal;
            info.Email = entity.Email;
            info.FYTotal = entity.FYTotal;
            info.FaxNo = entity.FaxNo;
            info.JHTotal = entity.JHTotal;
            info.LinkMan = entity.LinkMan;
            info.PhoneNo = entity.PhoneNo;
            info.PayTotal = entity.PayTotal;
            info.ModifiedUser = entity.ModifiedUser;
            info.ModifiedTime = entity.ModifiedTime;
            return info;
        }

    }
}

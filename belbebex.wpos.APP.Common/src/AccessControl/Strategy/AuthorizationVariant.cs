/*
 * Holds the single boolean result an authorization rule writes, and defines IsDateTime, which
 * passes when the context time lies inside the date window of any loaded limitation.
 */
using System;
using belbebex.wpos.App.Common.Strategy;

namespace belbebex.wpos.App.Common.AccessControl.Strategy
{
    class AuthorizationVariant : IVariant, ICloneable
    {
        private bool bFlag;
        public void SetBoolean(bool bFlag)
        {
            this.bFlag = bFlag;
        }
        public bool GetBoolean()
        {
            return bFlag;
        }
        /// <summary>
        /// MemberwiseClone copies the flag, so the copy changes independently.
        /// </summary>
        public IVariant Copy()
        {
            return Clone() as AuthorizationVariant;
        }
        public object Clone()
        {
            return MemberwiseClone();
        }
    }

    class IsDateTime : AuthorizationRule
    {
        internal IsDateTime()
        { }
        internal override void Run(AuthorizationContext facts, AuthorizationVariant result)
        {
            bool bFlag = false;
            // Both window ends are inclusive. Empty Limits leaves false, and null Limits throws,
            // which Validate turns into false.
            foreach (AuthorizationContext.TaskLimitation item in facts.Limits)
            {
                if (facts.Now >= item.DateStart && facts.Now <= item.DateEnd)
                {
                    bFlag = true;
                    break;
                }
            }
            result.SetBoolean(bFlag);
        }
    }
}

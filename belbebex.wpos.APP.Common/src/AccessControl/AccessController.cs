/*
 * Decides whether the current task may perform an operation. It rejects when there is no current
 * task or the current task is temporary, loads limitations into the context, then applies the rule
 * registered for the operation type.
 */
using System;
using belbebex.wpos.App.Common.AccessControl.Strategy;

namespace belbebex.wpos.App.Common.AccessControl
{
    public static class AccessController
    {
        public static bool Validate(AuthorizationContext context, OperationType type)
        {
            bool authFlag=false;
            try
            {
                if (belbebex.wpos.App.Common.Locator.ServiceLocator.CurrentTask == null
                    || belbebex.wpos.App.Common.Locator.ServiceLocator.CurrentTask.IsTemp)
                {
                    return false;
                }
                // Limitations must be loaded before the rule runs, since rules such as IsDateTime
                // iterate the context's Limits.
                context.LoadLimitations(type);
                // A missing rule makes the Apply call throw; the catch logs it and the method
                // returns false, so an operation with no rule is denied.
                var rule = GenerateRule(type);
                authFlag = rule.Apply(context, new AuthorizationVariant());
            }
            catch (Exception ex)
            {
                WXLog.Error("Failed to validate authorization", ex);
            }
            finally
            {
                WXLog.Debug("权限控制Validate, OperationType【" + type + "】 = " + authFlag);
            }
            return authFlag;
        }
        private static belbebex.wpos.App.Common.Strategy.IRules GenerateRule(OperationType type)
        {
            if(!belbebex.wpos.App.Common.Locator.ServiceLocator.IsOperationTableInited())
            {
                OperationInfo.Initialize();
            }
            // 提取操作类型
            var opInfo = Locator.ServiceLocator.GetOperation(type);
            var rule = opInfo.Rule;

            if(rule != null)
            {
                return rule;
            }
            return null;
        }
    }
}

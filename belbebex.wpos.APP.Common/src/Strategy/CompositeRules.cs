namespace belbebex.wpos.App.Common.Strategy
{
    /// <summary>
    /// 组合规则：每个分支在结果的拷贝上判断，组合的结果写回result并返回。
    /// </summary>
    internal sealed class AndRule : BaseRule
    {
        private readonly IRules[] rules;
        internal AndRule(IRules[] rules) { this.rules = rules; }
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            bool flag = true;
            foreach (IRules rule in rules)
            {
                if (!rule.Apply(facts, result.Copy())) { flag = false; break; }
            }
            result.SetBoolean(flag);
            return flag;
        }
    }

    internal sealed class OrRule : BaseRule
    {
        private readonly IRules[] rules;
        internal OrRule(IRules[] rules) { this.rules = rules; }
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            bool flag = false;
            foreach (IRules rule in rules)
            {
                if (rule.Apply(facts, result.Copy())) { flag = true; break; }
            }
            result.SetBoolean(flag);
            return flag;
        }
    }

    internal sealed class NotRule : BaseRule
    {
        private readonly IRules rule;
        internal NotRule(IRules rule) { this.rule = rule; }
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            bool flag = !rule.Apply(facts, result.Copy());
            result.SetBoolean(flag);
            return flag;
        }
    }

    /// <summary>
    /// 条件规则：first成立时由then决定，否则不成立。
    /// </summary>
    internal sealed class ThenRule : BaseRule
    {
        private readonly IRules first;
        private readonly IRules then;
        internal ThenRule(IRules first, IRules then) { this.first = first; this.then = then; }
        public override bool Apply(IRuleContext facts, IVariant result)
        {
            bool flag = first.Apply(facts, result.Copy()) && then.Apply(facts, result.Copy());
            result.SetBoolean(flag);
            return flag;
        }
    }
}

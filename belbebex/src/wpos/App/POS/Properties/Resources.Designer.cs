  namespace belbebex.wpos.App.POS.Properties {

    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]

    class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("belbebex.wpos.App.POS.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap About_New {
            get {
                object obj = ResourceManager.GetObject("About_New", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FrmEmployeeConfig_员工档案背景_1 {
            get {
                object obj = ResourceManager.GetObject("FrmEmployeeConfig_员工档案背景_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FrmEmployeeConfig_员工档案背景_2 {
            get {
                object obj = ResourceManager.GetObject("FrmEmployeeConfig_员工档案背景_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap FrmPayInfoConfig_支付方式背景_1 {
            get {
                object obj = ResourceManager.GetObject("FrmPayInfoConfig_支付方式背景_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap ID卡设置 {
            get {
                object obj = ResourceManager.GetObject("ID卡设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap VipNormal {
            get {
                object obj = ResourceManager.GetObject("VipNormal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap WaiMaiDown {
            get {
                object obj = ResourceManager.GetObject("WaiMaiDown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _123 {
            get {
                object obj = ResourceManager.GetObject("123", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _20150706173225 {
            get {
                object obj = ResourceManager.GetObject("20150706173225", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _42 {
            get {
                object obj = ResourceManager.GetObject("42", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap cardSequence {
            get {
                object obj = ResourceManager.GetObject("cardSequence", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap hardwaresetting {
            get {
                object obj = ResourceManager.GetObject("hardwaresetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap icon_report {
            get {
                object obj = ResourceManager.GetObject("icon_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap logoAbout {
            get {
                object obj = ResourceManager.GetObject("logoAbout", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap othersetting {
            get {
                object obj = ResourceManager.GetObject("othersetting", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 会员挂失补办 {
            get {
                object obj = ResourceManager.GetObject("会员挂失补办", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 会员等级 {
            get {
                object obj = ResourceManager.GetObject("会员等级", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 促销管理 {
            get {
                object obj = ResourceManager.GetObject("促销管理", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 右滑剪头down {
            get {
                object obj = ResourceManager.GetObject("右滑剪头down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 右滑剪头normal {
            get {
                object obj = ResourceManager.GetObject("右滑剪头normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 启动键盘 {
            get {
                object obj = ResourceManager.GetObject("启动键盘", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 员工管理 {
            get {
                object obj = ResourceManager.GetObject("员工管理", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 增加 {
            get {
                object obj = ResourceManager.GetObject("增加", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 左滑剪头down {
            get {
                object obj = ResourceManager.GetObject("左滑剪头down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 左滑剪头normal {
            get {
                object obj = ResourceManager.GetObject("左滑剪头normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 库存查询 {
            get {
                object obj = ResourceManager.GetObject("库存查询", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 库存流水 {
            get {
                object obj = ResourceManager.GetObject("库存流水", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 库存盘点 {
            get {
                object obj = ResourceManager.GetObject("库存盘点", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 开台后人数图标 {
            get {
                object obj = ResourceManager.GetObject("开台后人数图标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 开台后时间图标 {
            get {
                object obj = ResourceManager.GetObject("开台后时间图标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 开台后金额图标 {
            get {
                object obj = ResourceManager.GetObject("开台后金额图标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 打印机设置 {
            get {
                object obj = ResourceManager.GetObject("打印机设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 支付方式管理 {
            get {
                object obj = ResourceManager.GetObject("支付方式管理", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 时段设置 {
            get {
                object obj = ResourceManager.GetObject("时段设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 未开台人数图标 {
            get {
                object obj = ResourceManager.GetObject("未开台人数图标", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 盘点查询 {
            get {
                object obj = ResourceManager.GetObject("盘点查询", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 积分兑换 {
            get {
                object obj = ResourceManager.GetObject("积分兑换", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 类别折扣设置 {
            get {
                object obj = ResourceManager.GetObject("类别折扣设置", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 结账返回down {
            get {
                object obj = ResourceManager.GetObject("结账返回down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 结账返回normal {
            get {
                object obj = ResourceManager.GetObject("结账返回normal", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 菜单当前页 {
            get {
                object obj = ResourceManager.GetObject("菜单当前页", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 菜品设置1 {
            get {
                object obj = ResourceManager.GetObject("菜品设置1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 采购进货 {
            get {
                object obj = ResourceManager.GetObject("采购进货", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 采购进货查询 {
            get {
                object obj = ResourceManager.GetObject("采购进货查询", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 采购退货 {
            get {
                object obj = ResourceManager.GetObject("采购退货", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap 采购退货查询 {
            get {
                object obj = ResourceManager.GetObject("采购退货查询", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}

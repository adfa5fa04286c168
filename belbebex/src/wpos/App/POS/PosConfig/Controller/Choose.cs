/*
 * Plain data holder pairing an id and integer type with a name.
 */
using System;

namespace belbebex.wpos.App.POS.PosConfig.Controller
{
    class Choose
    {
public int ChooseId { get; set; }
    public int Type { get; set; }
    public string name { get; set; }
    }
}

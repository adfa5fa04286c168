/*
 * Gathers one POS printing configuration into a single object: a settings object each for bill,
 * Chuda and take-food printing, plus lists of driver, web and COM printers. The list properties
 * and TakeFood return the stored object itself, so entries added through a returned list land in
 * this configuration. Nothing here creates the lists, so they stay null until assigned and must be
 * set before entries are added.
 */
using System.Collections.Generic;

namespace belbebex.wpos.App.Components.PosConfig.PosConfigUtil
{
    public class PosConfigS
    {
      private BillPrintS BillPrint1;

      private ChudaPrintS ChudaPrint1;

      private TakeFoodPrintS TakeFood1;

      private List<DriverPrint> DriverPrint1;

      private List<WebPrintS> WebPrint1;

      private List<ComPrints> ComPrint1;

      public BillPrintS BillPrint
      {
        get
        {
          return this.BillPrint1;
        }
        set
        {
          this.BillPrint1 = value;
        }
      }

      public ChudaPrintS ChudaPrint
      {
        get
        {
          return this.ChudaPrint1;
        }
        set
        {
          this.ChudaPrint1 = value;
        }
      }

      public TakeFoodPrintS TakeFood
      {
        get
        {
          return this.TakeFood1;
        }
        set
        {
          this.TakeFood1 = value;
        }
      }

      public List<DriverPrint> DriverPrint
      {
        get
        {
          return this.DriverPrint1;
        }
        set
        {
          this.DriverPrint1 = value;
        }
      }

      public List<WebPrintS> WebPrint
      {
        get
        {
          return this.WebPrint1;
        }
        set
        {
          this.WebPrint1 = value;
        }
      }

      public List<ComPrints> ComPrint
      {
        get
        {
          return this.ComPrint1;
        }
        set
        {
          this.ComPrint1 = value;
        }
      }
    }
}

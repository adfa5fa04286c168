namespace belbebex.wpos.App.Components.PosTrade
{
    // RetailProdInfo.Status: 0 not placed, 1 placed, 2 settled; Red is a reversed (red-letter) line,
    // left out of the bill's free and discount totals.
    public enum ProductStatus { Red = 3 }
}

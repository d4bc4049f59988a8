namespace ZENTALIO.Core.Refbook.RussiaRegion
{
    /// <summary>
    /// федеральные округа, Указ президента РФ от 13 мая 2000 г. N 849
    /// http://www.gnivc.ru/order/order.php?Info%5BId%5D=85246&Info%5BCategory%5D=&Info%5BPage%5D=1
    /// </summary>
    public enum FO
    {
        /// <summary>
        /// Values are fixed numeric codes starting at 1, so the default 0 is not a valid district.
        /// </summary>
        Центральный_федеральный_округ = 1,

        Южный_федеральный_округ = 2,
        
        Северо_Западный_федеральный_округ = 3,

        Дальневосточный_федеральный_округ = 4,

        Сибирский_федеральный_округ = 5,

        Уральский_федеральный_округ = 6,

        Приволжский_федеральный_округ = 7,

        Северо_Кавказский_федеральный_округ = 8
    }
}

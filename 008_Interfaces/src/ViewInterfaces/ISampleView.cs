namespace ViewInterfaces
{
    /// <summary>
    /// The view a SamplePresenter drives: it shows what it is given and names the category to show.
    /// </summary>
    public interface ISampleView
    {
        Entities.Category[] Categories { set; }
        Entities.Product[] ProductsInCategory { set; }
        int CategoryID { get; }
    }
}

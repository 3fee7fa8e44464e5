namespace ZenbeVel.MVP
{
    /// <summary>
    /// Base of a presenter: it works on the view it is bound to and on its model (a service).
    /// </summary>
    public class Presenter<TView, TModel>
    {
        protected TView view;
        protected TModel model;

        /// <summary>
        /// Binds the presenter to its view and model; call it before any other call.
        /// </summary>
        public void Init(TView view, TModel model)
        {
            this.view = view;
            this.model = model;
        }
    }
}

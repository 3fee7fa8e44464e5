using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Design;
using Microsoft.VisualStudio.Modeling.Diagrams;
using ZenbeVel.ClassDesigner;

namespace ZenbeVel.ClassDesigner
{
	#region ZenbeVelClassDesignerToolboxHelperBase class

    /// <summary>
    /// The ClassDesigner toolbox helper class.
    /// </summary>
    /// <remarks>In order to display DSL-defined toolbox items, the <see cref="DslPackage.ModelingPackage">DslPackage.ModelingPackage</see> class 
    /// must be modified. Within that class, locate the <see cref="Microsoft.VisualStudio.Modeling.ModelingPackage.CreateToolboxItems">ModelingPackage.CreateToolboxItems</see> 
    /// method and replace it with the following implementation:
    /// <code>
    /// protected override IList&lt;ModelingToolboxItem&gt; CreateToolboxItems()
    /// {
    ///     return new ZenbeVelClassDesignerToolboxHelper(this).CreateToolboxItems();
    /// }
    /// </code>
    /// </remarks>
    public abstract class ZenbeVelClassDesignerToolboxHelperBase
    {
        /// <summary>
        /// ToolboxItemFilterString for ClassDesigner toolbox items. Each DomainClass can include an
        /// attribute specifying toolbox filter strings. If the filter strings for a DomainClass match
        /// this value, the ClassDesigner toolbox will try to display the item.
        /// There should be a matching ToolboxItemFilterAttribute to indicate that the toolbox item
        /// applies to the DSL. Adding this attribute declaratively can also be used.
        /// </summary>
        public const string ToolboxFilterString = "ZenbeVelClassDesigner.1.0";
        /// <summary>
        /// Filter named &quot;OneToOneRelationshipFilterString&quot; for
        /// toolbox items that apply to this DSL.  This may
        /// be used to determine whether to display additional toolbox items for
        /// ClassDesigner.
        /// </summary>
        public const string OneToOneRelationshipFilterString = "OneToOneRelationship.1.0";
        /// <summary>
        /// Filter named &quot;ManyToOneRelationshipFilterString&quot; for
        /// toolbox items that apply to this DSL.  This may
        /// be used to determine whether to display additional toolbox items for
        /// ClassDesigner.
        /// </summary>
        public const string ManyToOneRelationshipFilterString = "ManyToOneRelationship.1.0";
        /// <summary>
        /// Filter named &quot;ManyToManyRelationshipFilterString&quot; for
        /// toolbox items that apply to this DSL.  This may
        /// be used to determine whether to display additional toolbox items for
        /// ClassDesigner.
        /// </summary>
        public const string ManyToManyRelationshipFilterString = "ManyToManyRelationship.1.0";

		#region Member variables

	    private IServiceProvider sp;
		
		#endregion

		#region Constructors

		/// <summary>
        /// Standard constructor
        /// </summary>
        /// <param name="serviceProvider">service provider</param>
        protected ZenbeVelClassDesignerToolboxHelperBase(IServiceProvider serviceProvider)
        {
            // Failing here keeps a null provider from surfacing later, when CreateToolboxItems
            // builds its store.
            if (serviceProvider == null) throw new ArgumentNullException("serviceProvider");
            this.sp = serviceProvider;
        }

		#endregion

		#region Protected methods

        /// <summary>
        /// Service Provider.
        /// </summary>
        protected IServiceProvider ServiceProvider
        {
            get
            {
                return sp;
            }
        }

        #endregion

		#region Public methods

        /// <summary>
        /// Name of the default tab in the ClassDesigner toolbox to add items
        /// </summary>
        /// <remarks>When modifying the DSL definition, you can specify a new toolbox tab for the 
        /// ClassDesigner's toolbox, as well.</remarks>
        public static string DefaultToolboxTabName
        {
            get
            {
                // Looked up in the current UI culture on every call, so the tab caption follows
                // the IDE language. The same resource key serves as the tab's internal identifier
                // in CreateToolboxItems.
                return ZenbeVelClassDesignerDomainModel.SingletonResourceManager.GetString("ZenbeVelClassDesignerToolboxTab", System.Globalization.CultureInfo.CurrentUICulture);
            }
        }

        /// <summary>
        /// Number of ClassDesigner toolbox items defined
        /// </summary>
        public static int DefaultToolboxTabToolboxItemsCount
        {
            get
            {
                // Keep this count equal to the number of items added in CreateToolboxItems,
                // currently four.
                return 4;
            }
        }

		/// <summary>
		/// Creates the ClassDesigner toolbox items.
		/// </summary>
		/// <returns>List of created toolbox items.</returns>
		/// <remarks>Each of the toolbox items can be uniquely specified to be enabled for only certain domain model types 
		/// and/or for certain diagram types.</remarks>
		public virtual IList<ModelingToolboxItem> CreateToolboxItems()
		{
            // Items are added in a fixed order, and a missing resource does not stop creation.
            List<ModelingToolboxItem> tools = new List<ModelingToolboxItem>();
            // This store exists only to build prototypes and is disposed once the items are
            // created. It never touches a document's store.
            using(Store tempStore = new Store(ServiceProvider))
            {
                // CreateElement can only resolve ModelInterface.DomainClassId once this DSL's
                // domain model is loaded. The core design-surface model is loaded with it because
                // the designer's diagram types are defined on top of it.
                tempStore.LoadDomainModels(typeof(CoreDesignSurfaceDomainModel), typeof(ZenbeVelClassDesignerDomainModel));
                System.Resources.ResourceManager resourceManager = ZenbeVelClassDesignerDomainModel.SingletonResourceManager;
                // The culture is read once, so every caption, icon and tooltip in one call comes
                // from the same language, even if the UI culture changes during the call.
                System.Globalization.CultureInfo resourceCulture = System.Globalization.CultureInfo.CurrentUICulture;
                // The store only creates elements inside a transaction, so this one exists just to
                // let CreateElementToolPrototype run.
                using(Transaction createTransaction = tempStore.TransactionManager.BeginTransaction("CreateToolboxItems"))
                {
			                                                                // Only the Interface item carries an element
			                                                                // prototype. Each item requires ToolboxFilterString,
			                                                                // so it appears only in designers whose filter
			                                                                // matches this DSL. The numbers 1 to 4 give the item
			                                                                // order within the tab.
			                                                                tools.Add(new ModelingToolboxItem("InterfaceToolboxItem", 1, resourceManager.GetString("InterfaceToolboxItem", resourceCulture), (System.Drawing.Bitmap)ImageHelper.GetImage(resourceManager.GetObject("InterfaceToolboxBitmap", resourceCulture)), "ZenbeVelClassDesignerToolboxTab", resourceManager.GetString("ZenbeVelClassDesignerToolboxTab", resourceCulture), "Interface", resourceManager.GetString("InterfaceToolboxTooltip", resourceCulture), CreateElementToolPrototype(tempStore, ModelInterface.DomainClassId), new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ToolboxFilterString, ToolboxItemFilterType.Require) }));
			                                                                // Relationship items pass a null prototype and add a
			                                                                // second filter whose type defaults to Allow. That
			                                                                // filter is what tags the item as the one-to-one
			                                                                // connector tool.
			                                                                tools.Add(new ModelingToolboxItem("OneToOneRelationshipToolboxItem", 2, resourceManager.GetString("OneToOneRelationshipToolboxItem", resourceCulture), (System.Drawing.Bitmap)ImageHelper.GetImage(resourceManager.GetObject("OneToOneRelationshipToolboxBitmap", resourceCulture)), "ZenbeVelClassDesignerToolboxTab", resourceManager.GetString("ZenbeVelClassDesignerToolboxTab", resourceCulture), "OneToOneRelationship", resourceManager.GetString("OneToOneRelationshipToolboxTooltip", resourceCulture), null, new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ToolboxFilterString, ToolboxItemFilterType.Require), new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.OneToOneRelationshipFilterString) }));
			                                                                tools.Add(new ModelingToolboxItem("ManyToOneRelationshipToolboxItem", 3, resourceManager.GetString("ManyToOneRelationshipToolboxItem", resourceCulture), (System.Drawing.Bitmap)ImageHelper.GetImage(resourceManager.GetObject("ManyToOneRelationshipToolboxBitmap", resourceCulture)), "ZenbeVelClassDesignerToolboxTab", resourceManager.GetString("ZenbeVelClassDesignerToolboxTab", resourceCulture), "ManyToOneRelationship", resourceManager.GetString("ManyToOneRelationshipToolboxTooltip", resourceCulture), null, new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ToolboxFilterString, ToolboxItemFilterType.Require), new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ManyToOneRelationshipFilterString) }));
			                                                                tools.Add(new ModelingToolboxItem("ManyToManyRelationshipToolboxItem", 4, resourceManager.GetString("ManyToManyRelationshipToolboxItem", resourceCulture), (System.Drawing.Bitmap)ImageHelper.GetImage(resourceManager.GetObject("ManyToManyRelationshipToolboxBitmap", resourceCulture)), "ZenbeVelClassDesignerToolboxTab", resourceManager.GetString("ZenbeVelClassDesignerToolboxTab", resourceCulture), "ManyToManyRelationship", resourceManager.GetString("ManyToManyRelationshipToolboxTooltip", resourceCulture), null, new ToolboxItemFilterAttribute[] { new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ToolboxFilterString, ToolboxItemFilterType.Require), new ToolboxItemFilterAttribute(ZenbeVelClassDesignerToolboxHelperBase.ManyToManyRelationshipFilterString) }));
			                    // Rolling back discards the elements created in the temporary
			                    // store. The list keeps only the prototypes built from them, and
			                    // the store itself is disposed right after.
			                    createTransaction.Rollback();
			                }
                            }
            return tools;
        }

        /// <summary>
        /// Returns element group prototype for a toolbox item. Prototype is a description
        /// of model elements that should be created when user uses the toolbox item.
        /// The method is virtual because you may already have your own model element
        /// creation code. In this case you may return null from the method and override
        /// <see cref="Microsoft.VisualStudio.Modeling.ToolboxHelperService.OnCreatingTool">ToolboxHelperService.OnCreatingTool</see>
        /// if you need to apply some attributes to .
        /// </summary>
        /// <param name="store">Store where you can create your model elements.</param>
        /// <param name="domainClassId">ID of the element class toolbox item maps to.</param>
        /// <returns>Prototype of model element creation.</returns>
        protected virtual ElementGroupPrototype CreateElementToolPrototype(Store store, Guid domainClassId)
        {
            // The element is created in the given store, here the temporary one, and must be
            // created while a transaction is open.
            ModelElement element = store.ElementFactory.CreateElement(domainClassId);
            ElementGroup group = new ElementGroup(store.DefaultPartition);
            group.AddGraph(element, true);
            // The prototype is a description of the group rather than the live element. That lets
            // it stay usable after the source store's transaction is rolled back.
            return group.CreatePrototype();
        }
		#endregion
	}
	#endregion

	#region ZenbeVelClassDesignerToolboxHelper class

    /// <summary>
    /// Class which can be used to include additional pieces of code to the toolbox helper class.
    /// </summary>
    public class ZenbeVelClassDesignerToolboxHelper : ZenbeVelClassDesignerToolboxHelperBase
    {
		#region Constructors
        
		/// <summary>
        /// Standard constructor.
        /// </summary>
        /// <param name="serviceProvider"></param>
        public ZenbeVelClassDesignerToolboxHelper(IServiceProvider serviceProvider) : base(serviceProvider)
        {
        }

		#endregion
    }
	#endregion
}

using System;
using System.Diagnostics;
using Microsoft.VisualStudio.Modeling;
using Microsoft.VisualStudio.Modeling.Diagrams;

namespace ZenbeVel.ClassDesigner
{
	/// <summary>
	/// Provides helper methods that deal with an instance of a model.
	/// </summary>
	public static class Helper
    {
        /// <summary>
        /// Gets from a store instance the single model in the model store.
        /// </summary>
        public static Model GetModel(Store store)
        {
            // Walks every element in the store and returns the first Model it finds. The cost
            // grows with the store's size, so callers on hot paths should keep the result rather
            // than call this again and again.
            foreach (ModelElement element in store.ElementDirectory.AllElements)
            {
                if (element is Model)
                {
                    // Only the first match is returned. If a store ever held more than one Model,
                    // the one returned depends on the enumeration order of AllElements.
                    return (Model)element;
                }
            }
            // A store with no Model element gives null, so callers must check for it before use.
            return null;
        }
    }

	/// <summary>
	/// Represents a builder that is used to create a InterfaceHasProperty relationship.
	/// </summary>
	/// <remarks>
	/// This class is part of a partial-class hierarchy which yields various constituents
	/// of builders. This particular class provides those aspects of the InterfaceHasProperty relationship
	/// builder that are unique to being a InterfaceHasProperty relationship builder.
	/// </remarks>
	public static class InterfaceHasPropertyBuilder
	{
		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible source for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the source.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			// A null candidate gives false rather than an exception, so this check can run freely
			// while the mouse hovers over empty space.
			if (candidate == null) return false;
			// Only interfaces may own properties, so a property or any other element is refused as
			// the source.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible target for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			// The target end must be a property. An interface dropped as the target is refused
			// here, even though it is a valid source.
			if (candidate is ModelProperty)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted from the given source as a possible target
		/// for the relationship being built.
		/// </summary>
		/// <param name="candidateSource">The proposed model element that will be the source.</param>
		/// <param name="candidateTarget">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		/// <remarks>Unlike CanAcceptSource and CanAcceptTarget, this can involve linkages or model element types, etc.</remarks>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A target with no source is a caller error and throws. A call where both are null is
			// just an empty probe and gives false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new ArgumentNullException("candidateSource");
				}
				return false;
			}
			// Source-only validation comes first. The pair checks below run only once a target is
			// also known.
			bool result = CanAcceptSource(candidateSource);
			// A null target means only the source is being tested, so the source result is
			// returned as it stands.
			if (!result || candidateTarget == null)
			{
				return result;
			}
			if (candidateSource is ZenbeVel.ClassDesigner.ModelInterface)
			{
				if (candidateTarget is ZenbeVel.ClassDesigner.ModelProperty)
				{
					ZenbeVel.ClassDesigner.ModelInterface source = (ZenbeVel.ClassDesigner.ModelInterface)candidateSource;
					ZenbeVel.ClassDesigner.ModelProperty target = (ZenbeVel.ClassDesigner.ModelProperty)candidateTarget;
					// A property may belong to at most one interface. Any existing owner, even
					// this same source, blocks a second link.
					if (target != null && InterfaceHasProperty.GetLinkToModelInterface(target) != null)
					{
						return false;
					}
					// This guards against duplicate links between the same pair. For a target that
					// passed the previous check, the count is already zero, so this test only
					// matters if the ownership rule above is ever relaxed.
					if (target != null && source != null && InterfaceHasProperty.GetLinks(source, target).Count > 0)
					{
						return false;
					}
					// Only an interface-to-property pair with no owner on the property gets this
					// far.
					return true;
				}
			}
			// Reached when the target is not a property. The source was already checked to be an
			// interface.
			return false;
		}

		/// <summary>
		/// Makes the connection.
		/// </summary>
		/// <param name="source">The proposed model element that will be the source.</param>
		/// <param name="target">The proposed model element that will be the target.</param>
		/// <returns>The ElementLink created between the source and the target.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			// Unlike the Can methods, Connect treats a null on either end as an error, because a
			// link needs both ends.
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			// The same rules as the hover checks are applied again here, so a link can never be
			// made that the cursor feedback would have refused.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ZenbeVel.ClassDesigner.ModelInterface)
				{
					if (target is ZenbeVel.ClassDesigner.ModelProperty)
					{
						ZenbeVel.ClassDesigner.ModelInterface newSource = (ZenbeVel.ClassDesigner.ModelInterface)source;
						ZenbeVel.ClassDesigner.ModelProperty newTarget = (ZenbeVel.ClassDesigner.ModelProperty)target;
						// Creating the link adds it to the store that holds the two elements, so
						// this must run inside an open transaction on that store.
						ElementLink link = new InterfaceHasProperty(newSource, newTarget);
						// Link classes without a Name property are skipped. For those that have
						// one, a unique name is assigned so it does not clash with other links.
						if (Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(link))
						{
							Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// Reached when CanAcceptSourceAndTarget refuses the pair or the types do not match.
			// Debug builds stop here, and release builds throw, so callers must check first.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			// The exception carries no message. Callers should call CanAcceptSourceAndTarget first
			// instead of catching this.
			throw new System.InvalidOperationException();
		}
	}

	/// <summary>
	/// Represents a builder that is used to create a OneToOneRelation relationship.
	/// </summary>
	/// <remarks>
	/// This class is part of a partial-class hierarchy which yields various constituents
	/// of builders. This particular class provides those aspects of the OneToOneRelation relationship
	/// builder that are unique to being a OneToOneRelation relationship builder.
	/// </remarks>
	public static class OneToOneRelationBuilder
	{
		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible source for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the source.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			// A one-to-one link may start from any interface.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible target for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			// The target must also be an interface. Properties are refused at this end.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted from the given source as a possible target
		/// for the relationship being built.
		/// </summary>
		/// <param name="candidateSource">The proposed model element that will be the source.</param>
		/// <param name="candidateTarget">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		/// <remarks>Unlike CanAcceptSource and CanAcceptTarget, this can involve linkages or model element types, etc.</remarks>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A target with no source throws, while a call where both are null gives false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// When no target is given yet, only the source result is returned.
			if (!result || candidateTarget == null)
			{
				return result;
			}
			if (candidateSource is ZenbeVel.ClassDesigner.ModelInterface)
			{
				// No duplicate or self-link check is made here. Any two interfaces, including the
				// same interface at both ends, or a pair that is already linked, are accepted.
				if (candidateTarget is ZenbeVel.ClassDesigner.ModelInterface)
				{
					return true;
				}
			}
			// Reached only when the target is not an interface.
			return false;
		}

		/// <summary>
		/// Makes the connection.
		/// </summary>
		/// <param name="source">The proposed model element that will be the source.</param>
		/// <param name="target">The proposed model element that will be the target.</param>
		/// <returns>The ElementLink created between the source and the target.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			// A null on either end is an error at connect time.
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			// This repeats the hover validation so that Connect stays consistent with the cursor
			// feedback.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ZenbeVel.ClassDesigner.ModelInterface)
				{
					if (target is ZenbeVel.ClassDesigner.ModelInterface)
					{
						ZenbeVel.ClassDesigner.ModelInterface newSource = (ZenbeVel.ClassDesigner.ModelInterface)source;
						ZenbeVel.ClassDesigner.ModelInterface newTarget = (ZenbeVel.ClassDesigner.ModelInterface)target;
						// Adding the link to the store needs an open transaction.
						ElementLink link = new OneToOneRelation(newSource, newTarget);
						// A unique name is set only if the link class defines a Name property.
						if (Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(link))
						{
							Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// This is hit only when Connect is called on a pair the checks refuse. It throws in
			// release builds.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	}

	/// <summary>
	/// Represents a builder that is used to create a ManyToOneRelation relationship.
	/// </summary>
	/// <remarks>
	/// This class is part of a partial-class hierarchy which yields various constituents
	/// of builders. This particular class provides those aspects of the ManyToOneRelation relationship
	/// builder that are unique to being a ManyToOneRelation relationship builder.
	/// </remarks>
	public static class ManyToOneRelationBuilder
	{
		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible source for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the source.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			// A many-to-one link may start from any interface.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible target for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			// The target must also be an interface.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted from the given source as a possible target
		/// for the relationship being built.
		/// </summary>
		/// <param name="candidateSource">The proposed model element that will be the source.</param>
		/// <param name="candidateTarget">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		/// <remarks>Unlike CanAcceptSource and CanAcceptTarget, this can involve linkages or model element types, etc.</remarks>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A target with no source throws, while a call where both are null gives false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// When no target is given yet, only the source check applies.
			if (!result || candidateTarget == null)
			{
				return result;
			}
			if (candidateSource is ZenbeVel.ClassDesigner.ModelInterface)
			{
				// As with one-to-one, any two interfaces are accepted, with no check for existing
				// links or self-links.
				if (candidateTarget is ZenbeVel.ClassDesigner.ModelInterface)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Makes the connection.
		/// </summary>
		/// <param name="source">The proposed model element that will be the source.</param>
		/// <param name="target">The proposed model element that will be the target.</param>
		/// <returns>The ElementLink created between the source and the target.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			// This applies the same rules the hover check applied.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ZenbeVel.ClassDesigner.ModelInterface)
				{
					if (target is ZenbeVel.ClassDesigner.ModelInterface)
					{
						ZenbeVel.ClassDesigner.ModelInterface newSource = (ZenbeVel.ClassDesigner.ModelInterface)source;
						ZenbeVel.ClassDesigner.ModelInterface newTarget = (ZenbeVel.ClassDesigner.ModelInterface)target;
						// Adding the link to the store needs an open transaction.
						ElementLink link = new ManyToOneRelation(newSource, newTarget);
						// A unique name is set only if the link class defines a Name property.
						if (Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(link))
						{
							Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// This is reached only on a refused pair and throws in release builds.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	}

	/// <summary>
	/// Represents a builder that is used to create a ManyToManyRelation relationship.
	/// </summary>
	/// <remarks>
	/// This class is part of a partial-class hierarchy which yields various constituents
	/// of builders. This particular class provides those aspects of the ManyToManyRelation relationship
	/// builder that are unique to being a ManyToManyRelation relationship builder.
	/// </remarks>
	public static class ManyToManyRelationBuilder
	{
		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible source for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the source.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptSource(ModelElement candidate)
		{
			if (candidate == null) return false;
			// A many-to-many link may start from any interface.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted as a possible target for the relationship being
		/// built.
		/// </summary>
		/// <param name="candidate">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		public static bool CanAcceptTarget(ModelElement candidate)
		{
			if (candidate == null) return false;
			// The target must also be an interface.
			if (candidate is ModelInterface)
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Determines whether the proposed connection should be accepted from the given source as a possible target
		/// for the relationship being built.
		/// </summary>
		/// <param name="candidateSource">The proposed model element that will be the source.</param>
		/// <param name="candidateTarget">The proposed model element that will be the target.</param>
		/// <returns>True if the connection can be made; false otherwise.</returns>
		/// <remarks>Unlike CanAcceptSource and CanAcceptTarget, this can involve linkages or model element types, etc.</remarks>
		public static bool CanAcceptSourceAndTarget(ModelElement candidateSource, ModelElement candidateTarget)
		{
			// A target with no source throws, while a call where both are null gives false.
			if (candidateSource == null)
			{
				if (candidateTarget != null)
				{
					throw new ArgumentNullException("candidateSource");
				}
				return false;
			}
			bool result = CanAcceptSource(candidateSource);
			// When no target is given yet, only the source check applies.
			if (!result || candidateTarget == null)
			{
				return result;
			}
			if (candidateSource is ZenbeVel.ClassDesigner.ModelInterface)
			{
				// Any two interfaces are accepted, so repeated links between the same pair are
				// allowed.
				if (candidateTarget is ZenbeVel.ClassDesigner.ModelInterface)
				{
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Makes the connection.
		/// </summary>
		/// <param name="source">The proposed model element that will be the source.</param>
		/// <param name="target">The proposed model element that will be the target.</param>
		/// <returns>The ElementLink created between the source and the target.</returns>
		public static ElementLink Connect(ModelElement source, ModelElement target)
		{
			if (source == null)
			{
				throw new ArgumentNullException("source");
			}
			if (target == null)
			{
				throw new ArgumentNullException("target");
			}

			// This applies the same rules the hover check applied.
			if (CanAcceptSourceAndTarget(source, target))
			{
				if (source is ZenbeVel.ClassDesigner.ModelInterface)
				{
					if (target is ZenbeVel.ClassDesigner.ModelInterface)
					{
						ZenbeVel.ClassDesigner.ModelInterface newSource = (ZenbeVel.ClassDesigner.ModelInterface)source;
						ZenbeVel.ClassDesigner.ModelInterface newTarget = (ZenbeVel.ClassDesigner.ModelInterface)target;
						// Adding the link to the store needs an open transaction.
						ElementLink link = new ManyToManyRelation(newSource, newTarget);
						// A unique name is set only if the link class defines a Name property.
						if (Microsoft.VisualStudio.Modeling.DomainClassInfo.HasNameProperty(link))
						{
							Microsoft.VisualStudio.Modeling.DomainClassInfo.SetUniqueName(link);
						}
						return link;
					}
				}
			}
			// This is reached only on a refused pair and throws in release builds.
			Debug.Fail("Having agreed that the connection can be accepted we should never fail to make one.");
			throw new System.InvalidOperationException();
		}
	}
}

/*
 * Turns a designer model of interfaces, their typed properties and their relations into C# or
 * Visual Basic source text, built as a CodeDom tree. Generate walks the model's interfaces through
 * GenerateInterface. GenerateInterface declares each interface once and caches it in a dictionary
 * that every relation and attribute method reads. It then adds a property per model property, plus
 * one for each relation end whose query setting is not None, and tags each with attributes named
 * after the model settings. Relation handlers call GenerateInterface on the other end, so linked
 * interfaces are declared when first reached and reused after that. The finished compile unit is
 * printed by the provider chosen in the constructor.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Microsoft.VisualStudio.Modeling;
using System.CodeDom;
using System.Collections.ObjectModel;
using Microsoft.CSharp;
using Microsoft.VisualBasic;
using System.CodeDom.Compiler;
using System.IO;
using System.Reflection;

namespace ZenbeVel.ClassDesigner.CodeGeneration
{
    /// <summary>
    /// Holds the state for one generation run: the chosen provider, the model, the target namespace
    /// name and two caches that GenerateInterface and the attribute builders read and fill.
    /// </summary>
    public class CodeGenerationHelper
    {
        /// <summary>
        /// Set once in the constructor; GenerateCode uses it to print the finished compile unit.
        /// </summary>
        private CodeDomProvider _provider;
        /// <summary>
        /// Supplies the interfaces walked by Generate and the model-wide OutputNamespace read by
        /// AddZenbeVelDesignerAttributes.
        /// </summary>
        private Model _model;
        /// <summary>
        /// Name given to the single CodeNamespace that receives every generated interface.
        /// </summary>
        private string _namespace;

        /// <summary>
        /// Maps each model interface to its declaration. GetClassDeclaration fills it before any
        /// member is built, so a relation that leads back to an interface still under construction
        /// gets the cached declaration instead of starting it again. The attribute builders also
        /// look up the other end of a relation here.
        /// </summary>
        private Dictionary<ModelInterface, CodeTypeDeclaration> _classDeclarations;
        /// <summary>
        /// Names of interfaces already declared; GenerateInterface checks it to reject a second,
        /// distinct model interface that carries a name already emitted.
        /// </summary>
        private List<string> _generatedClassNames;

        public CodeGenerationHelper(Model model, string nameSpace)
        {
            // Any language value other than CSharp, not only Visual Basic, yields the Visual Basic
            // provider.
            if (model.Language == CodeLanguage.CSharp)
                _provider = new CSharpCodeProvider();
            else
                _provider = new VBCodeProvider();
            _model = model;
            _namespace = nameSpace;
            // The capacities are only a hint taken from the interface count; both collections
            // still grow if more entries arrive.
            _classDeclarations = new Dictionary<ModelInterface, CodeTypeDeclaration>(model.Interfaces.Count);
            _generatedClassNames = new List<string>(model.Interfaces.Count);
        }

        /// <summary>
        /// Builds one compile unit holding one namespace, fills it from the model and returns the
        /// printed source as a string.
        /// </summary>
        public string Generate()
        {
            CodeCompileUnit unit = new CodeCompileUnit();
            CodeNamespace nmspace = GetDefaultNamespace();
            unit.Namespaces.Add(nmspace);

            // An interface already declared while following a relation from an earlier one comes
            // back from the cache, so each is emitted once. Types enter the namespace in the order
            // they are first reached, which can differ from the model's order.
            foreach (ModelInterface cls in _model.Interfaces)
            {
                // The returned declaration is not needed here; GetClassDeclaration has already
                // placed it in nmspace.
                GenerateInterface(cls, nmspace);
            }
            // Printing happens only after every interface and relation property has been added to
            // the tree.
            return GenerateCode(unit);
        }

        #region Class and Member Declaration

        /// <summary>
        /// Returns a CodeTypeDeclaration for the interfaces code.
        /// </summary>
        /// <param name="cls"></param>
        /// <returns></returns>
        private CodeTypeDeclaration GetClassDeclaration(ModelInterface cls, CodeNamespace nameSpace)
        {
            // Null or blank input is rejected before anything is registered, so the caches never
            // hold an unnamed declaration.
            if (cls == null)
                throw new ArgumentException("Class not supplied.", "cls");
            if (string.IsNullOrEmpty(cls.Name))
                throw new ArgumentException("Class name cannot be blank.", "cls");

            // The declaration takes the model name as written and is marked public.
            CodeTypeDeclaration ctd = new CodeTypeDeclaration(cls.Name);
            ctd.TypeAttributes = TypeAttributes.Public;
            // With IsInterface set, the provider prints an interface, and the member properties
            // added later are printed as accessor signatures without bodies.
            ctd.IsInterface = true;

            // The model's Base value is added as the type this interface inherits from.
            ctd.BaseTypes.Add(cls.Base);

            // Comments on the class definition.
            if (!string.IsNullOrEmpty(cls.Comment))
                ctd.Comments.AddRange(GetSummaryComment(cls.Comment));

            // The attribute set is decided only by the interface's own flags and strings, plus the
            // model-wide OutputNamespace.
            AddZenbeVelDesignerAttributes(ctd, cls);
            // Store CodeTypeDeclaration and Class name for later.
            _classDeclarations.Add(cls, ctd);
            // Recording the name lets GenerateInterface catch a later model interface that has the
            // same name. The dictionary Add just before this throws if one model interface is
            // registered twice, which GenerateInterface prevents by checking the cache first.
            _generatedClassNames.Add(cls.Name);

            // Add the type to the namespace.
            nameSpace.Types.Add(ctd);
            // The declaration comes back with no members yet; GenerateInterface fills them in
            // after this registration.
            return ctd;
        }

        /// <summary>
        /// Returns a CodeMemberProperty for the given ZenbeVelDesigner form CodeMemberField.
        /// </summary>
        /// <param name="memberField"></param>
        /// <param name="property"></param>
        /// <returns></returns>
        private CodeMemberProperty GetZenbeVelDesignerMemberKeyProperty(CodeMemberField memberField, ModelProperty property)
        {
            // Builds a property with both getter and setter, then attaches PrimaryKey carrying the
            // column type's name. For an Int32 column this gives PrimaryKey(SqlType = "Int32").
            CodeMemberProperty memberProperty = GetMemberProperty(memberField, property.Name, property.ColumnType, true, true, property.Comment);
            memberProperty.CustomAttributes.Add(GetKeyPropertyAttribute(property));
            return memberProperty;
        }

        /// <summary>
        /// Returns a CodeMemberProperty for the given CodeMemberField.
        /// </summary>
        /// <param name="property"></param>
        /// <returns></returns>
        private CodeMemberProperty GetZenbeVelDesignerMemberProperty(CodeMemberField memberField, ModelProperty property)
        {
            CodeMemberProperty memberProperty = null;
            // A property with any key kind gets getter statements only, so it is printed without a
            // setter; a plain property gets both.
            if (property.KeyType == KeyType.None)
                memberProperty = GetMemberProperty(memberField, property.Name, property.ColumnType, true, true, property.Comment);
            else
                memberProperty = GetMemberProperty(memberField, property.Name, property.ColumnType, true, false, property.Comment);

            // At most one key attribute is added, chosen by the key kind; None adds nothing.
            switch (property.KeyType)
            {
                case KeyType.None:
                    break;
                case KeyType.PrimaryKey:
                    memberProperty.CustomAttributes.Add(GetPrimaryKeyAttribute(property));
                    break;
                case KeyType.RelationKey:
                    // The attribute name is the enum member's name, RelationKey. Its argument is
                    // typeof of the type named by property.RelationKey.
                    CodeAttributeDeclaration relationKeyAttribute = new CodeAttributeDeclaration(KeyType.RelationKey.ToString());
                    relationKeyAttribute.Arguments.Add(GetPrimitiveTypeAttributeArgument(property.RelationKey));
                    memberProperty.CustomAttributes.Add(relationKeyAttribute);
                    break;
                case KeyType.FriendKey:
                    // FriendKey also reads property.RelationKey for its typeof argument.
                    CodeAttributeDeclaration friendKeyAttribute = new CodeAttributeDeclaration("FriendKey");
                    friendKeyAttribute.Arguments.Add(GetPrimitiveTypeAttributeArgument(property.RelationKey));
                    memberProperty.CustomAttributes.Add(friendKeyAttribute);
                    break;
            }
            // ntext and nvarchar both map to string, so the SQL column kind travels in SqlType;
            // for ntext the argument is the enum name "ntext".
            if (property.ColumnType == ZenbeVelType.ntext)
            {
                CodeAttributeDeclaration ntextSqlTypeAttribute = new CodeAttributeDeclaration(
                    "SqlType", GetPrimitiveAttributeArgument(ZenbeVelType.ntext.ToString()));
                memberProperty.CustomAttributes.Add(ntextSqlTypeAttribute);
            }
            // The character length is appended to the type name. A CharLength of 50 gives
            // SqlType("nvarchar(50)").
            if (property.ColumnType == ZenbeVelType.nvarchar)
            {
                CodeAttributeDeclaration nvarcharSqlTypeAttribute = new CodeAttributeDeclaration(
                    "SqlType", GetPrimitiveAttributeArgument("nvarchar("+property.CharLength.ToString()+")"));
                memberProperty.CustomAttributes.Add(nvarcharSqlTypeAttribute);
            }
            // The default value is emitted as a named DefaultValue argument, alongside the column
            // type's name as a positional argument.
            if (!string.IsNullOrEmpty(property.DefaultValue))
            {
                // This SqlType is separate from the ones above and carries the column type's enum
                // name positionally. A default of "0" on an Int32 column gives SqlType("Int32",
                // DefaultValue = "0").
                CodeAttributeDeclaration cat = new CodeAttributeDeclaration("SqlType");
                cat.Arguments.Add(GetPrimitiveAttributeArgument(property.ColumnType.ToString()));
                cat.Arguments.Add(GetNamedAttributeArgument("DefaultValue", property.DefaultValue));
                memberProperty.CustomAttributes.Add(cat);
            }
            // With UseNullables off, the property is tagged NotNull, and GetMemberOfProperty gives
            // its field the plain system type.
            if(!property.UseNullables)
            {
                memberProperty.CustomAttributes.Add(new CodeAttributeDeclaration("NotNull"));
            }
            // Only properties excluded from serialization get SerializationIgnore; with
            // IsSerialization true nothing is added.
            if (!property.IsSerialization)
            {
                memberProperty.CustomAttributes.Add(new CodeAttributeDeclaration("SerializationIgnore"));
            }
            // CompoundUnit carries no argument. The unit's type name shows up only as the field
            // type chosen in GetMemberOfProperty.
            if (!string.IsNullOrEmpty(property.CompoundUnit))
            {
                memberProperty.CustomAttributes.Add(new CodeAttributeDeclaration("CompoundUnit"));
            }
            if (property.IsIndexProperty)
            {
                // IndexProperty is a bare flag attribute with no arguments.
                memberProperty.CustomAttributes.Add(new CodeAttributeDeclaration("IndexProperty"));
            }
            // The mapping name is passed through unchanged as a string literal argument.
            if (!string.IsNullOrEmpty(property.MappingName))
            {
                CodeAttributeDeclaration cat = new CodeAttributeDeclaration(
                    "MappingName", GetPrimitiveAttributeArgument(property.MappingName));
                memberProperty.CustomAttributes.Add(cat);
            }
            // The property may hold several attributes; their order follows the checks above, key
            // attribute first.
            return memberProperty;
        }

        /// <summary>
        /// Creates a property for the given CodeMemberField. Supports types using the ZenbeVelType.
        /// </summary>
        /// <param name="memberField"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyType"></param>
        /// <returns></returns>
        private CodeMemberProperty GetMemberProperty(CodeMemberField memberField, string propertyName, ZenbeVelType propertyType, bool get, bool set, params string[] description)
        {
            // The property type always comes from GetSystemType, so it is the plain CLR type of
            // the column even when the backing field was made nullable or typed by a compound
            // unit. An unknown column kind throws here.
            CodeMemberProperty memberProperty = GetMemberPropertyWithoutType(memberField, propertyName, get, set, description);
            memberProperty.Type = new CodeTypeReference(GetSystemType(propertyType));
            return memberProperty;
        }

        /// <summary>
        /// Creates a property for the given CodeMemberField. Supports types expressed as a string.
        /// </summary>
        /// <param name="memberField"></param>
        /// <param name="propertyName"></param>
        /// <param name="propertyType"></param>
        /// <returns></returns>
        private CodeMemberProperty GetMemberProperty(CodeMemberField memberField, string propertyName, string propertyType, bool get, bool set, params string[] description)
        {
            // Used for relation properties, whose type is a generated interface name such as
            // "Order" or "Order[]" that has no Type object to refer to.
            CodeMemberProperty memberProperty = GetMemberPropertyWithoutType(memberField, propertyName, get, set, description);
            memberProperty.Type = new CodeTypeReference(propertyType);
            return memberProperty;
        }

        /// <summary>
        /// Creates a property for the given CodeMemberField. Without the type information.
        /// </summary>
        /// <param name="memberField"></param>
        /// <param name="propertyName"></param>
        /// <returns></returns>
        private CodeMemberProperty GetMemberPropertyWithoutType(CodeMemberField memberField, string propertyName, bool get, bool set, params string[] description)
        {
            // The getter returns this.<field name> and the setter assigns value to it. Only
            // memberField.Name is read, so the field object never has to be part of the
            // declaration.
            CodeMemberProperty memberProperty = new CodeMemberProperty();
            memberProperty.Name = propertyName;
            // Public with Final gives a non-virtual public member; inside an interface declaration
            // the provider prints only the signature.
            memberProperty.Attributes = MemberAttributes.Public | MemberAttributes.Final;
            // Get method
            if (get)
                memberProperty.GetStatements.Add(new CodeMethodReturnStatement(
                        new CodeFieldReferenceExpression(
                            new CodeThisReferenceExpression(),
                            memberField.Name)));
            // Set method
            if (set)
                memberProperty.SetStatements.Add(new CodeAssignStatement(
                        new CodeFieldReferenceExpression(
                            new CodeThisReferenceExpression(),
                            memberField.Name),
                            new CodeArgumentReferenceExpression("value")));
            // Comments for the member property
            if (description != null && description.Length > 0)
                memberProperty.Comments.AddRange(GetSummaryComment(description));
            // When a caller passes one null comment, description has one entry, GetSummaryComment
            // drops it and no summary is attached. Relation properties pass no description, which
            // leaves the array empty.
            return memberProperty;
        }


        /// <summary>
        /// Picks the field type in three cases: a CompoundUnit name wins; otherwise UseNullables
        /// gives a nullable reference and its absence gives the system type. An Int32 column with
        /// nullables on gets Int32?, while a String column with nullables on falls back to string
        /// through GetNullableTypeReference.
        /// </summary>
        private CodeMemberField GetMemberOfProperty(ModelProperty property, Accessor accessor)
        {
            if (string.IsNullOrEmpty(property.CompoundUnit))
            {
                if (property.UseNullables)
                    return GetMemberField(property.Name, GetNullableTypeReference(property.ColumnType), accessor);
                else
                    return GetMemberField(property.Name, GetSystemType(property.ColumnType), accessor);
            }
            else
                return GetMemberField(property.Name, property.CompoundUnit, accessor);
        }

        /// <summary>
        /// Creates a code member field.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="accessor"></param>
        /// <returns></returns>
        private CodeMemberField GetMemberField(string name, System.CodeDom.CodeTypeReference fieldType, Accessor accessor)
        {
            // Takes a type reference as built, such as the nullable one from
            // GetNullableTypeReference.
            CodeMemberField memberField = GetMemberFieldWithoutType(name, accessor);
            memberField.Type = fieldType;
            return memberField;
        }

        /// <summary>
        /// Wraps a CLR Type, as returned by GetSystemType.
        /// </summary>
        private CodeMemberField GetMemberField(string name, Type fieldType, Accessor accessor)
        {
            CodeMemberField memberField = GetMemberFieldWithoutType(name, accessor);
            memberField.Type = new CodeTypeReference(fieldType);
            return memberField;
        }

        /// <summary>
        /// Takes a type name string, used for compound units and generated interface names;
        /// CodeTypeReference reads a trailing "[]" as an array rank, so "Order[]" becomes an array
        /// of Order.
        /// </summary>
        private CodeMemberField GetMemberField(string name, string fieldType, Accessor accessor)
        {
            CodeMemberField memberField = GetMemberFieldWithoutType(name, accessor);
            memberField.Type = new CodeTypeReference(fieldType);
            return memberField;
        }

        private CodeMemberField GetMemberFieldWithoutType(string name, Accessor accessor)
        {
            CodeMemberField memberField = new CodeMemberField();
            // Maps the designer accessor onto CodeDom visibility, with Protected becoming Family.
            // Any other value leaves Attributes at the CodeMemberField default.
            switch (accessor)
            {
                case Accessor.Public:
                    memberField.Attributes = MemberAttributes.Public;
                    break;
                case Accessor.Protected:
                    memberField.Attributes = MemberAttributes.Family;
                    break;
                case Accessor.Private:
                    memberField.Attributes = MemberAttributes.Private;
                    break;
            }
            memberField.Name = name;
            // The type is left unset here; each GetMemberField overload sets it right after this
            // returns.
            return memberField;
        }

        #endregion

        #region Relation generators

        /// <summary>
        /// Adds one array property for the many side, whose elements are the relation's source
        /// interface. Nothing is added when SourceQuery is None.
        /// </summary>
        private void GenerateHasManyRelation(CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, ManyToOneRelation relationship)
        {
            // The decleration of the other end of the relationship.
            if (relationship.SourceQuery != QueryType.None)
            {
                // Makes sure the source interface is declared and cached before
                // AddHasManyAttribute looks it up. If it is the interface being built, its cached
                // declaration comes back at once.
                CodeTypeDeclaration ctdSource = GenerateInterface(relationship.Source, nameSpace);
                // The default name is the plural of the source name. An FkQuery with
                // SourcePropertyName, or a CustomQuery with SourceCustomProperty, replaces it with
                // that text trimmed. With source Order, FkQuery and SourcePropertyName "
                // OpenOrders ", the property is OpenOrders of type Order[].
                string pluralName = Common.GetPlural(ctdSource.Name);
                if (!string.IsNullOrEmpty(relationship.SourcePropertyName) && relationship.SourceQuery == QueryType.FkQuery)
                    pluralName = relationship.SourcePropertyName.Trim();
                if (!string.IsNullOrEmpty(relationship.SourceCustomProperty) && relationship.SourceQuery == QueryType.CustomQuery)
                    pluralName = relationship.SourceCustomProperty.Trim();
                string targetCodePropertyType = ctdSource.Name.Trim() + "[]";
                // The private field shares the property's name and only supplies the name read by
                // the get and set statements.
                CodeMemberField memberField = GetMemberField(pluralName, targetCodePropertyType, Accessor.Private);
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, pluralName, targetCodePropertyType, true, true);
                
                // The attribute is added before the property joins the declaration; both refer to
                // the same object, so the order does not change the output.
                AddHasManyAttribute(memberProperty, relationship);

                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
            }
        }

        /// <summary>
        /// Creates a code member property for the given relationship.
        /// </summary>
        /// <param name="classDeclaration"></param>
        /// <param name="nameSpace"></param>
        /// <param name="relationship"></param>
        private void GenerateBelongsToRelation(CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, ManyToOneRelation relationship)
        {
            // Adds one single-valued property typed as the target interface and named after it
            // unless TargetPropertyName is set. That override is used untrimmed, unlike the
            // has-many names. Nothing is added when TargetQuery is None.
            if (relationship.TargetQuery != QueryType.None)
            {
                CodeTypeDeclaration ctdTarget = GenerateInterface(relationship.Target, nameSpace);
                string propertyName = ctdTarget.Name;
                if (!string.IsNullOrEmpty(relationship.TargetPropertyName))
                    propertyName = relationship.TargetPropertyName;
                CodeMemberField memberField = GetMemberField(propertyName, ctdTarget.Name, Accessor.Private);
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, propertyName, ctdTarget.Name, true, true);
                // AddBelongsToAttribute throws if the target is not cached; the GenerateInterface
                // call above makes sure it is.
                AddBelongsToAttribute(memberProperty, relationship);
                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
            }
        }

        /// <summary>
        /// Creates a code member property for the given relationship.
        /// </summary>
        /// <param name="classDeclaration"></param>
        /// <param name="nameSpace"></param>
        /// <param name="relationship"></param>
        private void GenerateHasAndBelongsToRelationFromTargets(CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, ManyToManyRelation relationship)
        {
            // Gated by TargetQuery, but passing true to AddHasAndBelongsToAttribute makes it read
            // the relation's Source settings. The property is the plural of the target name, typed
            // Target[]. The field keeps the singular name, so the getter and setter refer to
            // this.<Target>.
            if (relationship.TargetQuery != QueryType.None)
            {
                CodeTypeDeclaration ctdTarget = GenerateInterface(relationship.Target, nameSpace);
                string memberFieldType = ctdTarget.Name + "[]";
                CodeMemberField memberField = GetMemberField(ctdTarget.Name, memberFieldType, Accessor.Private);
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, Common.GetPlural(ctdTarget.Name.Trim()), memberFieldType, true, true);
                AddHasAndBelongsToAttribute(memberProperty, relationship, true);
                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
            }
        }
        /// <summary>
        /// Mirror of the target case. It is gated by SourceQuery, the property takes the plural of
        /// the source name and is typed Source[], and passing false makes the attribute read the
        /// Target settings.
        /// </summary>
        private void GenerateHasAndBelongsToRelationFromSources(CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, ManyToManyRelation relationship)
        {
            if (relationship.SourceQuery != QueryType.None)
            {
                CodeTypeDeclaration ctdSource = GenerateInterface(relationship.Source, nameSpace);
                string memberFieldType = ctdSource.Name.Trim() + "[]";
                CodeMemberField memberField = GetMemberField(ctdSource.Name, memberFieldType, Accessor.Private);
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, Common.GetPlural(ctdSource.Name), memberFieldType, true, true);
                AddHasAndBelongsToAttribute(memberProperty, relationship, false);
                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
            }
        }

        /// <summary>
        /// Creates a code member property for the given relationship.
        /// </summary>
        /// <param name="classDeclaration"></param>
        /// <param name="nameSpace"></param>
        /// <param name="relationship"></param>
        private void GenerateOneToOneRelationFromTarget(CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, OneToOneRelation relationship)
        {
            // Adds one property named and typed after the target interface. Nothing is added when
            // TargetQuery is None.
            if (relationship.TargetQuery != QueryType.None)
            {
                CodeTypeDeclaration ctdTarget = GenerateInterface(relationship.Target, nameSpace);
                // Add the target of the relation to the current type. Only if the relation direction is set to from target.
                CodeMemberField memberField = GetMemberField(ctdTarget.Name, ctdTarget.Name, Accessor.Private);
                // Relation properties carry no description, so no summary comment is produced for
                // them.
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, ctdTarget.Name, ctdTarget.Name, true, true);

                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
                // Passing true makes AddOneToOneAttribute read the Source settings. If SourceQuery
                // is None it falls through to the Target settings instead.
                AddOneToOneAttribute(memberProperty, relationship, true);
            }
        }

        /// <summary>
        /// Creates a code member property for the given relationship.
        /// </summary>
        /// <param name="classDeclaration"></param>
        /// <param name="nameSpace"></param>
        /// <param name="relationship"></param>
        private void GenerateOneToOneRelationFromSources(ModelInterface cls, CodeTypeDeclaration classDeclaration, CodeNamespace nameSpace, OneToOneRelation relationship)
        {
            // Adds one property named and typed after the source interface, tagged from the Target
            // settings. Nothing is added when SourceQuery is None.
            if (relationship.SourceQuery != QueryType.None)
            {
                CodeTypeDeclaration ctdSource = GenerateInterface(relationship.Source, nameSpace);
                CodeMemberField memberField = GetMemberField(ctdSource.Name, ctdSource.Name, Accessor.Private);
                // Property name and type are both the source interface name, so the getter returns
                // this.<Source> typed as that interface.
                CodeMemberProperty memberProperty = GetMemberProperty(memberField, ctdSource.Name, ctdSource.Name, true, true);

                // Add the property to the current type.
                classDeclaration.Members.Add(memberProperty);
                AddOneToOneAttribute(memberProperty, relationship, false);

                // With a PkReverseQuery target, each primary-key property of cls that is already a
                // member gets FriendKey(typeof(<source name>)). With cls Profile, key Id and
                // source User, Id gets FriendKey(typeof(User)).
                if (relationship.TargetQuery == QueryType.PkReverseQuery)
                {
                    foreach (ModelProperty property in cls.Properties)
                    {
                        if (property.KeyType == KeyType.PrimaryKey)
                        {
                            // The field's type follows GetMemberOfProperty's rules for the key
                            // property.
                            CodeMemberField keyField = GetMemberOfProperty(property, property.Access);
                            if (keyField != null)
                            {
                                CodeMemberProperty keyProperty = GetZenbeVelDesignerMemberProperty(keyField, property);
                                
                                // Members is walked as CodeMemberProperty; every member this class
                                // adds is a property, so the cast in the foreach holds. Plain
                                // properties, keys included, are added in GenerateInterface before
                                // any relation is processed, so they are found by name here.
                                foreach (CodeMemberProperty mem in classDeclaration.Members)
                                {
                                    if (mem.Name == property.Name)
                                    {
                                        // A fresh attribute is built for each match, so no
                                        // CodeAttributeDeclaration is shared between members.
                                        CodeAttributeDeclaration friendKeyAttribute = new CodeAttributeDeclaration("FriendKey");
                                        friendKeyAttribute.Arguments.Add(GetPrimitiveTypeAttributeArgument(relationship.Source.Name));
                                        mem.CustomAttributes.Add(friendKeyAttribute);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        #endregion
              
        /// <summary>
        /// Positional literal argument, such as "ntext" or 50, printed as a quoted string or a
        /// number.
        /// </summary>
        private CodeAttributeArgument GetPrimitiveAttributeArgument(object o)
        {
            return new CodeAttributeArgument(new CodePrimitiveExpression(o));
        }
        
        /// <summary>
        /// Positional typeof argument; the string names a type, so "User" gives typeof(User).
        /// </summary>
        private CodeAttributeArgument GetPrimitiveTypeAttributeArgument(string type)
        {
            return new CodeAttributeArgument(new CodeTypeOfExpression(type));
        }
        
        /// <summary>
        /// Named literal argument, printed in C# as Name = value, for example OrderBy = "Date".
        /// </summary>
        private CodeAttributeArgument GetNamedAttributeArgument(string name, object value)
        {
            return new CodeAttributeArgument(name, new CodePrimitiveExpression(value));
        }

        /// <summary>
        /// Named argument whose value is a field of the given type, taken from the enum value's
        /// name, such as Kind = Type.Member.
        /// </summary>
        private CodeAttributeArgument GetNamedEnumAttributeArgument(string name, string type, System.Enum value)
        {
            return new CodeAttributeArgument(name, new CodeFieldReferenceExpression(
                        new CodeTypeReferenceExpression(type), value.ToString()));
        }

        /// <summary>
        /// Positional form of the enum field reference, with no argument name.
        /// </summary>
        private CodeAttributeArgument GetPrimitiveEnumAttributeArgument(string type, System.Enum value)
        {
            return new CodeAttributeArgument(
                new CodeFieldReferenceExpression(new CodeTypeReferenceExpression(type), value.ToString()));
        }

        /// <summary>
        /// Named typeof argument, such as RelationType = typeof(X).
        /// </summary>
        private CodeAttributeArgument GetNamedTypeAttributeArgument(string name, string type)
        {
            return new CodeAttributeArgument(name, new CodeTypeOfExpression(type));
        }

        /// <summary>
        /// Turns the interface-level flags and strings into attributes on the declaration. Flags
        /// add attributes without arguments, and non-empty strings add one literal argument each.
        /// </summary>
        private void AddZenbeVelDesignerAttributes(CodeTypeDeclaration classDeclaration, ModelInterface modelInterface)
        {
            CodeAttributeDeclaration cat;

            if (modelInterface.AutoPreLoad)
            {
                cat = new CodeAttributeDeclaration();
                cat.Name = "AutoPreLoad";
                classDeclaration.CustomAttributes.Add(cat);
            }
            if (modelInterface.Relation)
            {
                cat = new CodeAttributeDeclaration();
                cat.Name = "Relation";
                classDeclaration.CustomAttributes.Add(cat);
            }
            if (!string.IsNullOrEmpty(modelInterface.BatchUpdate))
            {
                cat = new CodeAttributeDeclaration("BatchUpdate");
                int count = 0;
                // The BatchUpdate text must parse as a positive int. TryParse leaves count at 0 on
                // failure, so "25" gives BatchUpdate(25), while "0", "-3" or "abc" add no
                // attribute at all.
                int.TryParse(modelInterface.BatchUpdate, out count);
                if (count > 0)
                {
                    cat.Arguments.Add(GetPrimitiveAttributeArgument(count));
                    classDeclaration.CustomAttributes.Add(cat);
                }
            }
            if (!string.IsNullOrEmpty(modelInterface.MappingName))
            {
                cat = new CodeAttributeDeclaration("MappingName");
                cat.Arguments.Add(GetPrimitiveAttributeArgument(modelInterface.MappingName));
                classDeclaration.CustomAttributes.Add(cat);
            }
            // The interface's OutputNamespace overrides the model's; if only the model value is
            // set, that value is used.
            if (!string.IsNullOrEmpty(_model.OutputNamespace) || !string.IsNullOrEmpty(modelInterface.OutputNamespace))
            {
                string ns = "";
                if(!string.IsNullOrEmpty(_model.OutputNamespace))
                    ns = _model.OutputNamespace;
                if (!string.IsNullOrEmpty(modelInterface.OutputNamespace))
                    ns = modelInterface.OutputNamespace;
                 
                cat = new CodeAttributeDeclaration("OutputNamespace");
                cat.Arguments.Add(GetPrimitiveAttributeArgument(ns));
                classDeclaration.CustomAttributes.Add(cat);
            }
            if (modelInterface.ReadOnly)
            {
                cat = new CodeAttributeDeclaration();
                cat.Name = "ReadOnly";
                classDeclaration.CustomAttributes.Add(cat);
            }
            // A non-empty comment appears twice in the output: as the summary doc comment from
            // GetClassDeclaration and as this attribute's argument.
            if (!string.IsNullOrEmpty(modelInterface.Comment))
            {
                cat = new CodeAttributeDeclaration("Comment");
                cat.Arguments.Add(GetPrimitiveAttributeArgument(modelInterface.Comment));
                classDeclaration.CustomAttributes.Add(cat);
            }
            if (!string.IsNullOrEmpty(modelInterface.ImplementInterface))
            {
                // The interface name is emitted as a string literal, not as a base type of the
                // declaration.
                cat = new CodeAttributeDeclaration("ImplementInterface");
                cat.Arguments.Add(GetPrimitiveAttributeArgument(modelInterface.ImplementInterface));
                classDeclaration.CustomAttributes.Add(cat);
            }
        }

        /// <summary>
        /// Produces PrimaryKey(SqlType = "&lt;column type name&gt;") through
        /// PopulateKeyPropertyAttribute; GetZenbeVelDesignerMemberKeyProperty uses it.
        /// </summary>
        private CodeAttributeDeclaration GetKeyPropertyAttribute(ModelProperty property)
        {
            CodeAttributeDeclaration cat = new CodeAttributeDeclaration("PrimaryKey");
            PopulateKeyPropertyAttribute(property, cat);
            return cat;
        }

        private void PopulateKeyPropertyAttribute(ModelProperty property, CodeAttributeDeclaration attribute)
        {
            // The SqlType value is the enum name as text, so nvarchar gives "nvarchar" without the
            // length that GetZenbeVelDesignerMemberProperty appends.
            attribute.Arguments.Add(GetNamedAttributeArgument("SqlType", property.ColumnType.ToString()));
        }

        private CodeAttributeDeclaration GetPrimaryKeyAttribute(ModelProperty property)
        {
            // Returns PrimaryKey with no arguments, unlike GetKeyPropertyAttribute.
            return new CodeAttributeDeclaration("PrimaryKey");
        }

        /// <summary>
        /// Builds the many-side attribute from the Source settings; only FkQuery and CustomQuery
        /// produce anything.
        /// </summary>
        private void AddHasManyAttribute(CodeMemberProperty memberProperty, ManyToOneRelation relation)
        {
            // Fails fast if the source was never declared; GenerateHasManyRelation declares it
            // first, so this holds on that path.
            if (!_classDeclarations.ContainsKey(relation.Source))
                throw new ArgumentException("Cannot create HasMany attribute. Cannot find code type decleration for source class.");
            // Else process the attribute.
            CodeAttributeDeclaration cat = null;
            // FkQuery yields an attribute named FkQuery: the relation key as a positional string,
            // then AdditionalWhere and OrderBy as named strings, and Contained and LazyLoad only
            // when true. Key "OrderId" with LazyLoad on gives FkQuery("OrderId", LazyLoad = true).
            if (relation.SourceQuery == QueryType.FkQuery)
            {
                cat = new CodeAttributeDeclaration(relation.SourceQuery.ToString());
                if (!string.IsNullOrEmpty(relation.SourceRelationKey))
                    cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceRelationKey));
                if (!string.IsNullOrEmpty(relation.SourceWhere))
                    cat.Arguments.Add(GetNamedAttributeArgument("AdditionalWhere", relation.SourceWhere));
                if (!string.IsNullOrEmpty(relation.SourceOrderBy))
                    cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.SourceOrderBy));
                if (relation.SourceContained)
                    cat.Arguments.Add(GetNamedAttributeArgument("Contained", relation.SourceContained));
                if (relation.SourceLazyLoad)
                    cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.SourceLazyLoad));

                memberProperty.CustomAttributes.Add(cat);
                // SerializationIgnore is added only on the FkQuery path, never for CustomQuery.
                if (!relation.SourceIsSerialization)
                {
                    CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("SerializationIgnore");
                    memberProperty.CustomAttributes.Add(cat1);

                }
            }
            // CustomQuery takes the where clause as positional text and RelationType as a typeof
            // argument.
            if (relation.SourceQuery == QueryType.CustomQuery)
            {
                cat = new CodeAttributeDeclaration(relation.SourceQuery.ToString());
                if (!string.IsNullOrEmpty(relation.SourceCustomWhere))
                    cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceCustomWhere));
                if (!string.IsNullOrEmpty(relation.SourceCustomRelationType))
                    cat.Arguments.Add(GetNamedTypeAttributeArgument("RelationType", relation.SourceCustomRelationType));
                if (!string.IsNullOrEmpty(relation.SourceCustomOrderBy))
                    cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.SourceCustomOrderBy));
                memberProperty.CustomAttributes.Add(cat);
            }
        }

        /// <summary>
        /// Builds the single-side attribute from the Target settings, named after the TargetQuery
        /// enum value. For CustomQuery no attribute is attached.
        /// </summary>
        private void AddBelongsToAttribute(CodeMemberProperty memberProperty, ManyToOneRelation relation)
        {
            if (!_classDeclarations.ContainsKey(relation.Target))
                throw new ArgumentException("Cannot create BelongsTo attribute. Cannot find code type declaration for target class.");
            // Else process the attribute.
            CodeAttributeDeclaration cat = new CodeAttributeDeclaration(relation.TargetQuery.ToString());
            if (relation.TargetQuery != QueryType.CustomQuery)
            {
                // LazyLoad is written only when true, as a named boolean argument.
                if (relation.TargetLazyLoad)
                    cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.TargetLazyLoad));

                memberProperty.CustomAttributes.Add(cat);

                // MappingName, FriendKey and NotNull are separate attributes placed after the
                // query attribute.
                if (!string.IsNullOrEmpty(relation.TargetMappingName))
                {
                    CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("MappingName");
                    cat1.Arguments.Add(GetPrimitiveAttributeArgument(relation.TargetMappingName));
                    memberProperty.CustomAttributes.Add(cat1);
                }

                if (!string.IsNullOrEmpty(relation.TargetFriendKey))
                {
                    CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("FriendKey");
                    // FriendKey takes typeof of the type named by TargetFriendKey.
                    cat1.Arguments.Add(GetPrimitiveTypeAttributeArgument(relation.TargetFriendKey));
                    memberProperty.CustomAttributes.Add(cat1);
                }

                // With TargetUseNullable off, the relation property is tagged NotNull.
                if (!relation.TargetUseNullable)
                {
                    CodeAttributeDeclaration cat2 = new CodeAttributeDeclaration();
                    cat2.Name = "NotNull";
                    memberProperty.CustomAttributes.Add(cat2);
                }
            }
        }

        /// <summary>
        /// With useSource true this reads the Source settings and checks the Target's declaration;
        /// false does the reverse. The dictionary indexer throws KeyNotFoundException for an
        /// uncached interface, so callers declare the other end first.
        /// </summary>
        private void AddHasAndBelongsToAttribute(CodeMemberProperty memberProperty, ManyToManyRelation relation, bool useSource)
        {
            CodeTypeDeclaration ctd;
            if (useSource)
                ctd = _classDeclarations[relation.Target];
            else
                ctd = _classDeclarations[relation.Source];
            if (ctd == null)
                throw new ArgumentNullException("Cannot create ManyToManyQuery attribute. Cannot find code type declaration for the other part of the relationship.", useSource ? relation.Source.Name : relation.Target.Name);
            CodeAttributeDeclaration cat = null;
            if (useSource)
            {
                // ManyToManyQuery passes the relation key as typeof, unlike AddHasManyAttribute's
                // FkQuery key, which is a plain string.
                if (relation.SourceQuery == QueryType.ManyToManyQuery)
                {
                    cat = new CodeAttributeDeclaration(QueryType.ManyToManyQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.SourceRelationKey))
                        cat.Arguments.Add(GetPrimitiveTypeAttributeArgument(relation.SourceRelationKey));
                    if (!string.IsNullOrEmpty(relation.SourceWhere))
                        cat.Arguments.Add(GetNamedAttributeArgument("AdditionalWhere", relation.SourceWhere));
                    if (relation.SourceLazyLoad)
                        cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.SourceLazyLoad));
                    memberProperty.CustomAttributes.Add(cat);

                    if (!relation.SourceIsSerialization)
                    {
                        CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("SerializationIgnore");
                        memberProperty.CustomAttributes.Add(cat1);

                    }
                }
                // Here RelationType is a string literal, whereas AddHasManyAttribute writes it as
                // a typeof argument.
                if (relation.SourceQuery == QueryType.CustomQuery)
                {
                    cat = new CodeAttributeDeclaration(QueryType.CustomQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.SourceCustomWhere))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceCustomWhere));
                    if (!string.IsNullOrEmpty(relation.SourceCustomRelationType))
                        cat.Arguments.Add(GetNamedAttributeArgument("RelationType", relation.SourceCustomRelationType));
                    if (!string.IsNullOrEmpty(relation.SourceCustomOrderBy))
                        cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.SourceCustomOrderBy));
                    memberProperty.CustomAttributes.Add(cat);
                }
            }
            else
            {
                // Same shape as the Source branch, read from the Target settings.
                if (relation.TargetQuery == QueryType.ManyToManyQuery)
                {
                    cat = new CodeAttributeDeclaration(QueryType.ManyToManyQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.TargetRelationKey))
                        cat.Arguments.Add(GetPrimitiveTypeAttributeArgument(relation.TargetRelationKey));
                    if (!string.IsNullOrEmpty(relation.TargetWhere))
                        cat.Arguments.Add(GetNamedAttributeArgument("AdditionalWhere", relation.TargetWhere));
                    if (relation.TargetLazyLoad)
                        cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.TargetLazyLoad));
                    memberProperty.CustomAttributes.Add(cat);

                    if (!relation.TargetIsSerialization)
                    {
                        CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("SerializationIgnore");
                        memberProperty.CustomAttributes.Add(cat1);

                    }
                }
                if (relation.TargetQuery == QueryType.CustomQuery)
                {
                    cat = new CodeAttributeDeclaration(QueryType.CustomQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.TargetCustomWhere))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.TargetCustomWhere));
                    if (!string.IsNullOrEmpty(relation.TargetCustomRelationType))
                        cat.Arguments.Add(GetNamedAttributeArgument("RelationType", relation.TargetCustomRelationType));
                    if (!string.IsNullOrEmpty(relation.TargetCustomOrderBy))
                        cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.TargetCustomOrderBy));
                    memberProperty.CustomAttributes.Add(cat);
                }
            }
        }

        /// <summary>
        /// Chooses the settings side like AddHasAndBelongsToAttribute, but the Source branch runs
        /// only when useSource is true and SourceQuery is not None; otherwise the Target branch
        /// runs.
        /// </summary>
        private void AddOneToOneAttribute(CodeMemberProperty memberProperty, OneToOneRelation relation, bool useSource)
        {
            CodeTypeDeclaration ctd;
            if (useSource)
                ctd = _classDeclarations[relation.Target];
            else
                ctd = _classDeclarations[relation.Source];
            if (ctd == null)
                throw new ArgumentNullException("Cannot create OneToOne attribute. Cannot find code type declaration for the other part of the relationship.", useSource ? relation.Source.Name : relation.Target.Name);

            if (useSource && relation.SourceQuery != QueryType.None)
            {
                CodeAttributeDeclaration cat = null;
                // FkQuery here passes SourceWhere as a second positional string rather than a
                // named AdditionalWhere.
                if (relation.SourceQuery == QueryType.FkQuery)
                {
                    cat = new CodeAttributeDeclaration(relation.SourceQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.SourceRelationKey))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceRelationKey));
                    if (!string.IsNullOrEmpty(relation.SourceWhere))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceWhere));
                    if (!string.IsNullOrEmpty(relation.SourceOrderBy))
                        cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.SourceOrderBy));
                    if (relation.SourceContained)
                        cat.Arguments.Add(GetNamedAttributeArgument("Contained", relation.SourceContained));
                    memberProperty.CustomAttributes.Add(cat);
                }
                // PkQuery carries only the Contained and LazyLoad flags.
                if (relation.SourceQuery == QueryType.PkQuery)
                {
                    cat = new CodeAttributeDeclaration(relation.SourceQuery.ToString());
                    if (relation.SourceContained)
                        cat.Arguments.Add(GetNamedAttributeArgument("Contained", relation.SourceContained));
                    if (relation.SourceLazyLoad)
                        cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.SourceLazyLoad));
                    memberProperty.CustomAttributes.Add(cat);
                }
                // CustomQuery reads its order from sourceCustomOrderBy, while the where clause and
                // relation type come from the Source custom settings.
                if (relation.SourceQuery == QueryType.CustomQuery)
                {
                    cat = new CodeAttributeDeclaration(relation.SourceQuery.ToString());
                    if (!string.IsNullOrEmpty(relation.SourceCustomWhere))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.SourceCustomWhere));
                    if (!string.IsNullOrEmpty(relation.SourceCustomRelationType))
                        cat.Arguments.Add(GetNamedAttributeArgument("RelationType", relation.SourceCustomRelationType));
                    if (!string.IsNullOrEmpty(relation.sourceCustomOrderBy))
                        cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.sourceCustomOrderBy));
                    memberProperty.CustomAttributes.Add(cat);
                }
            }
            else
            {
                CodeAttributeDeclaration cat = null;
                // A Target CustomQuery mirrors the Source one. Any other TargetQuery value, None
                // included, produces an attribute with that enum name plus the optional LazyLoad,
                // MappingName, SerializationIgnore, FriendKey and NotNull tags.
                if (relation.TargetQuery == QueryType.CustomQuery)
                {
                    cat = new CodeAttributeDeclaration(relation.TargetQuery.ToString());

                    if (!string.IsNullOrEmpty(relation.TargetCustomWhere))
                        cat.Arguments.Add(GetPrimitiveAttributeArgument(relation.TargetCustomWhere));
                    if (!string.IsNullOrEmpty(relation.TargetCustomRelationType))
                        cat.Arguments.Add(GetNamedAttributeArgument("RelationType", relation.TargetCustomRelationType));
                    if (!string.IsNullOrEmpty(relation.TargetCustomOrderBy))
                        cat.Arguments.Add(GetNamedAttributeArgument("OrderBy", relation.TargetCustomOrderBy));
                    memberProperty.CustomAttributes.Add(cat);
                }
                else
                {
                    cat = new CodeAttributeDeclaration(relation.TargetQuery.ToString());

                    if (relation.TargetLazyLoad)
                        cat.Arguments.Add(GetNamedAttributeArgument("LazyLoad", relation.TargetLazyLoad));

                    memberProperty.CustomAttributes.Add(cat);

                    if (!string.IsNullOrEmpty(relation.TargetMappingName))
                    {
                        CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("MappingName", GetPrimitiveAttributeArgument(relation.TargetMappingName));
                        memberProperty.CustomAttributes.Add(cat1);
                    }

                    // SerializationIgnore here depends on TargetIsSerialization, the same flag
                    // that AddHasAndBelongsToAttribute's Target branch reads.
                    if (!relation.TargetIsSerialization)
                    {
                        CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration();
                        cat1.Name = "SerializationIgnore";
                        memberProperty.CustomAttributes.Add(cat1);
                    }

                    if (!string.IsNullOrEmpty(relation.TargetFriendKey))
                    {
                        CodeAttributeDeclaration cat1 = new CodeAttributeDeclaration("FriendKey");
                        cat1.Arguments.Add(GetPrimitiveTypeAttributeArgument(relation.TargetFriendKey));
                        memberProperty.CustomAttributes.Add(cat1);
                    }

                    if (!relation.TargetUseNullable)
                    {
                        CodeAttributeDeclaration cat2 = new CodeAttributeDeclaration();
                        cat2.Name = "NotNull";
                        memberProperty.CustomAttributes.Add(cat2);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the default code namespace.
        /// </summary>
        /// <returns></returns>
        private CodeNamespace GetDefaultNamespace()
        {
            // Every generated interface goes into this one namespace, which imports System.
            CodeNamespace nSpace = new CodeNamespace(_namespace);
            nSpace.Imports.Add(new CodeNamespaceImport("System"));
            return nSpace;
        }

        /// <summary>
        /// Creates a seriews of CodeDom comments structured as summary.
        /// </summary>
        /// <param name="comments"></param>
        /// <returns></returns>
        private CodeCommentStatementCollection GetSummaryComment(params string[] comments)
        {
            // Empty or null entries are skipped, and the tags are added only when something
            // remains. ("a", "", "b") gives <summary>, a, b, </summary>, while all-empty input
            // gives no comment at all. Each line is a documentation comment, written with "///" in
            // C# and "'''" in Visual Basic.
            CodeCommentStatementCollection summary = new CodeCommentStatementCollection();

            // Add non empty comments
            if (comments != null && comments.Length > 0)
                for (int i = 0; i < comments.Length; i++)
                    if (!string.IsNullOrEmpty(comments[i]))
                        summary.Add(new CodeCommentStatement(comments[i], true));
            // If no comments were added, return the comments collection containing no comments.
            // Otherwise as if the user has requested summary comments and add <summary></summary> tags.
            if (summary.Count == 0)
                return summary;
            else
            {
                summary.Insert(0, new CodeCommentStatement("<summary>", true));
                summary.Add(new CodeCommentStatement("</summary>", true));
                return summary;
            }
        }

        /// <summary>
        /// Declares cls once and returns its declaration. Later calls for the same model interface
        /// return the cached one without adding anything.
        /// </summary>
        private CodeTypeDeclaration GenerateInterface(ModelInterface cls, CodeNamespace nameSpace)
        {
            if (cls == null)
                throw new ArgumentNullException("Class not supplied", "cls");
            if (nameSpace == null)
                throw new ArgumentNullException("Namespace not supplied", "namespace");
            if(string.IsNullOrEmpty(cls.Name))
                throw new ArgumentException("Class name cannot be blank", "cls");

            // The cache is checked first, so a repeat visit never reaches the duplicate-name test.
            if (!_classDeclarations.ContainsKey(cls))
            {
                // A different model interface whose name has already been emitted is rejected,
                // since two types with one name in one namespace would clash.
                if (_generatedClassNames.Contains(cls.Name))
                    throw new ArgumentException("Ambiguous class name. Code for a class with the same name already generated. Please use a different name.", cls.Name);
                // GetClassDeclaration caches the declaration before any member or relation is
                // processed. The relation handlers below may call back here for linked interfaces,
                // cls itself included, and they receive this declaration.
                CodeTypeDeclaration ctd = GetClassDeclaration(cls, nameSpace);

                // Each model property yields one interface property. The field from
                // GetMemberOfProperty supplies only its name and is not added to the declaration.
                foreach (ModelProperty property in cls.Properties)
                {
                    CodeMemberField memberField = null;
                    memberField = GetMemberOfProperty(property, property.Access);
                    ctd.Members.Add(GetZenbeVelDesignerMemberProperty(memberField, property));
                }

                // Relation ends are handled in a fixed order: many-to-one sources then targets,
                // many-to-many targets then sources, and one-to-one targets then sources. Their
                // properties follow the plain ones in that order, and the one-to-one source step
                // relies on the key properties already being members.
                ReadOnlyCollection<ManyToOneRelation> manyToOneRelationLinks = ManyToOneRelation.GetLinksToSources(cls);

                foreach (ManyToOneRelation relation in manyToOneRelationLinks)
                    GenerateHasManyRelation(ctd, nameSpace, relation);

                manyToOneRelationLinks = ManyToOneRelation.GetLinksToTargets(cls);
                foreach (ManyToOneRelation relation in manyToOneRelationLinks)
                    GenerateBelongsToRelation(ctd, nameSpace, relation);

                ReadOnlyCollection<ManyToManyRelation> manyToManyRelationLinks = ManyToManyRelation.GetLinksToManyToManyTargets(cls);
                foreach (ManyToManyRelation relation in manyToManyRelationLinks)
                    GenerateHasAndBelongsToRelationFromTargets(ctd, nameSpace, relation);

                manyToManyRelationLinks = ManyToManyRelation.GetLinksToManyToManySources(cls);
                foreach (ManyToManyRelation relation in manyToManyRelationLinks)
                    GenerateHasAndBelongsToRelationFromSources(ctd, nameSpace, relation);

                ReadOnlyCollection<OneToOneRelation> oneToOneRelationLinks = OneToOneRelation.GetLinksToOneToOneTarget(cls);
                foreach (OneToOneRelation relation in oneToOneRelationLinks)
                    GenerateOneToOneRelationFromTarget(ctd, nameSpace, relation);

                oneToOneRelationLinks = OneToOneRelation.GetLinksToOneToOneSources(cls);
                foreach (OneToOneRelation relation in oneToOneRelationLinks)
                    GenerateOneToOneRelationFromSources(cls, ctd, nameSpace, relation);

                // The declaration is complete here, though relation handlers may have declared and
                // cached other interfaces along the way.
                return ctd;
            }
            else
                return _classDeclarations[cls];
        }

        /// <summary>
        /// Returns true for the value-type column kinds and for ntext; String, nvarchar, Binary,
        /// Type and TimeSpan give false.
        /// </summary>
        private bool IsNullable(ZenbeVelType type)
        {
            switch (type)
            {
                case ZenbeVelType.Boolean:
                case ZenbeVelType.Byte:
                case ZenbeVelType.Char:
                case ZenbeVelType.DateTime:
                case ZenbeVelType.Decimal:
                case ZenbeVelType.Double:
                case ZenbeVelType.Guid:
                case ZenbeVelType.Int16:
                case ZenbeVelType.Int32:
                case ZenbeVelType.Int64:
                case ZenbeVelType.ntext:
                case ZenbeVelType.Single:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Eleven value kinds get a "T?" reference by simple name. Every other kind, such as
        /// String, ntext, Binary or TimeSpan, falls back to the plain system type, so TimeSpan
        /// stays non-nullable; an unknown kind throws through GetSystemType.
        /// </summary>
        private System.CodeDom.CodeTypeReference GetNullableTypeReference(ZenbeVelType type)
        {
            switch (type)
            {
                case ZenbeVelType.Int32:
                    return new CodeTypeReference("Int32?");
                case ZenbeVelType.Boolean:
                    return new CodeTypeReference("Boolean?");
                case ZenbeVelType.DateTime:
                    return new CodeTypeReference("DateTime?");
                case ZenbeVelType.Decimal:
                    return new CodeTypeReference("Decimal?");
                case ZenbeVelType.Double:
                    return new CodeTypeReference("Double?");
                case ZenbeVelType.Int16:
                    return new CodeTypeReference("Int16?");
                case ZenbeVelType.Int64:
                    return new CodeTypeReference("Int64?");
                case ZenbeVelType.Single:
                    return new CodeTypeReference("Single?");
                case ZenbeVelType.Char:
                    return new CodeTypeReference("Char?");
                case ZenbeVelType.Byte:
                    return new CodeTypeReference("Byte?");
                case ZenbeVelType.Guid:
                    return new CodeTypeReference("Guid?");
                default:
                    return new CodeTypeReference(GetSystemType(type));
            }
        }

        /// <summary>
        /// Any ZenbeVelType value not listed throws an ArgumentException, so a new enum member has
        /// to be added here before it can be used as a column type. ntext and nvarchar both map to
        /// string, and their SQL column kind is recorded separately through SqlType attributes.
        /// </summary>
        private Type GetSystemType(ZenbeVelType type)
        {
            switch (type)
            {
                case ZenbeVelType.Boolean:
                    return typeof(bool);
                case ZenbeVelType.Byte:
                    return typeof(byte);
                case ZenbeVelType.Char:
                    return typeof(char);
                case ZenbeVelType.DateTime:
                    return typeof(DateTime);
                case ZenbeVelType.Decimal:
                    return typeof(decimal);
                case ZenbeVelType.Double:
                    return typeof(double);
                case ZenbeVelType.Guid:
                    return typeof(Guid);
                case ZenbeVelType.Int16:
                    return typeof(Int16);
                case ZenbeVelType.Int32:
                    return typeof(Int32);
                case ZenbeVelType.Int64:
                    return typeof(Int64);
                case ZenbeVelType.Single:
                    return typeof(Single);
                case ZenbeVelType.TimeSpan:
                    return typeof(TimeSpan);
                case ZenbeVelType.Binary:
                    return typeof(byte[]);
                case ZenbeVelType.Type:
                    return typeof(Type);
                case ZenbeVelType.String:
                    return typeof(string);
                case ZenbeVelType.ntext:
                    return typeof(string);
                case ZenbeVelType.nvarchar:
                    return typeof(string);
                default:
                    throw new ArgumentException("Unknown ZenbeVelType type", type.ToString());
            }
        }

        /// <summary>
        /// Builds a right-nested &amp;&amp; chain from expressions[i] onward; for a, b, c with i =
        /// 0 it returns a &amp;&amp; (b &amp;&amp; c). It needs at least two expressions from i on,
        /// since with fewer the recursion runs past the end and the list indexer throws.
        /// </summary>
        private CodeExpression GetBooleanAnd(List<CodeExpression> expressions, int i)
        {
            if (i == expressions.Count - 2)
                return new CodeBinaryOperatorExpression(expressions[i], CodeBinaryOperatorType.BooleanAnd, expressions[i + 1]);
            else
                return new CodeBinaryOperatorExpression(expressions[i], CodeBinaryOperatorType.BooleanAnd, GetBooleanAnd(expressions, i + 1));
        }

        /// <summary>
        /// Prints the whole unit with default generator options through the provider chosen in the
        /// constructor. The StringWriter only wraps sb, so the text is still there after the writer
        /// is disposed.
        /// </summary>
        private string GenerateCode(CodeCompileUnit compileUnit)
        {
            StringBuilder sb = new StringBuilder();
            using (StringWriter sw = new StringWriter(sb))
            {
                _provider.GenerateCodeFromCompileUnit(compileUnit, sw, new CodeGeneratorOptions());
            }
            return sb.ToString();
        }
    }
}

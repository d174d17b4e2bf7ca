// Stand-in for the Revit API (Autodesk.Revit.DB.Category, Settings, GraphicsStyle): a CAD host,
// not rebuilt. Built-in categories exist from the start; subcategories are added by name.
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB
{
    public enum BuiltInCategory
    {
        INVALID = -1,
        OST_Roofs = -2000035,
        OST_Walls = -2000011,
        OST_Floors = -2000032,
        OST_Lines = -2000051,
        OST_StructuralFraming = -2001320,
        OST_GenericModel = -2000151,
        OST_MEPSpaces = -2003600,
        OST_Windows = -2000014,
        OST_Doors = -2000023,
        OST_Assemblies = -2000267,
        OST_Parts = -2000269,
        OST_StructuralColumns = -2001330,
        OST_Rebar = -2009000,
        OST_Coupler = -2009030,
        OST_RebarTags = -2009010,
        OST_CouplerTags = -2009031,
        OST_StructuralFramingTags = -2005131,
    }

    public enum CategoryType
    {
        Invalid,
        Model,
        Annotation,
    }

    public enum GraphicsStyleType
    {
        Projection,
        Cut,
    }

    public class Category
    {
        private readonly Document _document;
        private readonly string _key;

        internal Category(Document document, ElementId id, string name, Category parent)
        {
            _document = document;
            Id = id;
            Name = name;
            Parent = parent;
            _key = parent == null ? "Category:" + id : "Category:" + parent.Id + "/" + name;
        }

        public ElementId Id { get; }
        public string Name { get; }
        public Category Parent { get; }
        /// <summary>
        /// Every category reports Model here; in Revit, tag categories such as OST_RebarTags are
        /// Annotation categories.
        /// </summary>
        public CategoryType CategoryType => CategoryType.Model;

        /// <summary>
        /// Only subcategories added with NewSubcategory are listed here; Revit's built-in
        /// categories already come with subcategories of their own.
        /// </summary>
        public CategoryNameMap SubCategories => new CategoryNameMap(_document.Settings.Categories.SubcategoriesOf(this));

        public Color LineColor { get; set; } = new Color(0, 0, 0);

        public GraphicsStyle GetGraphicsStyle(GraphicsStyleType type) =>
            new FilteredElementCollector(_document).OfClass(typeof(GraphicsStyle)).Cast<GraphicsStyle>()
                .FirstOrDefault(s => s.GraphicsStyleCategory == this && s.GraphicsStyleType == type);

        public override bool Equals(object obj) => obj is Category other && other._key == _key;
        public override int GetHashCode() => _key.GetHashCode();
    }

    public class CategoryNameMap : IEnumerable<Category>
    {
        private readonly List<Category> _categories;

        internal CategoryNameMap(IEnumerable<Category> categories)
        {
            _categories = categories.ToList();
        }

        public int Size => _categories.Count;
        public bool IsEmpty => _categories.Count == 0;
        public bool Contains(string name) => _categories.Any(c => c.Name == name);
        public Category get_Item(string name) => _categories.FirstOrDefault(c => c.Name == name);
        public IEnumerator<Category> GetEnumerator() => _categories.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();
    }

    public class Categories : IEnumerable<Category>
    {
        private readonly Document _document;
        private readonly List<Category> _builtIn;

        internal Categories(Document document)
        {
            _document = document;
            // Names are the enum names without their four-character prefix, such as
            // StructuralFraming; Revit gives localized display names such as Structural Framing.
            _builtIn = System.Enum.GetValues(typeof(BuiltInCategory)).Cast<BuiltInCategory>()
                .Where(c => c != BuiltInCategory.INVALID)
                .Select(c => new Category(document, new ElementId(c), c.ToString().Substring(4), null)).ToList();
        }

        public Category get_Item(BuiltInCategory category) => _builtIn.FirstOrDefault(c => c.Id.IntegerValue == (int)category);

        public Category get_Item(string name) => _builtIn.FirstOrDefault(c => c.Name == name);

        /// <summary>A new subcategory: a graphics style element in the document, so it is undone with its transaction.</summary>
        public Category NewSubcategory(Category parentCategory, string name)
        {
            if (parentCategory.SubCategories.Contains(name))
            {
                throw new System.ArgumentException("The name is already in use.");
            }

            // Every subcategory gets the id 0 here, while Revit gives each one its own element id.
            var category = new Category(_document, new ElementId(0), name, parentCategory);
            _document.AddElement(new GraphicsStyle(_document) { Name = name, GraphicsStyleCategory = category });
            return category;
        }

        internal IEnumerable<Category> SubcategoriesOf(Category parent) =>
            new FilteredElementCollector(_document).OfClass(typeof(GraphicsStyle)).Cast<GraphicsStyle>()
                .Select(s => s.GraphicsStyleCategory).Where(c => c.Parent != null && c.Parent.Equals(parent));

        public IEnumerator<Category> GetEnumerator() => _builtIn.GetEnumerator();
        System.Collections.IEnumerator System.Collections.IEnumerable.GetEnumerator() => GetEnumerator();

        [System.Runtime.CompilerServices.IndexerName("Category")]
        public Category this[BuiltInCategory category] => get_Item(category);
    }

    public class Settings
    {
        internal Settings(Document document)
        {
            Categories = new Categories(document);
        }

        public Categories Categories { get; }
    }

    public class GraphicsStyle : Element
    {
        public GraphicsStyle(Document document) : base(document) { }

        public Category GraphicsStyleCategory
        {
            get => GetState<Category>("GraphicsStyleCategory");
            set => SetState("GraphicsStyleCategory", value);
        }

        /// <summary>
        /// Only projection styles exist here, so a Cut request finds nothing, unlike Revit, whose
        /// model categories also have a cut style.
        /// </summary>
        public GraphicsStyleType GraphicsStyleType => GraphicsStyleType.Projection;
    }

    public class Color
    {
        public Color(byte red, byte green, byte blue)
        {
            Red = red;
            Green = green;
            Blue = blue;
        }

        public byte Red { get; }
        public byte Green { get; }
        public byte Blue { get; }
    }
}

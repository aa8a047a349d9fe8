/// <summary>
/// Builds six descriptors once in the static constructor, each from three strings looked up by
/// number plus an array of frequency-band kinds, and keeps three of them in a shared groups array.
/// SortedGroups sorts that same array in place with ModelNameComparer on every call and returns it,
/// so every caller holds the one array. FindByCode and ContainsCode both sort first, then scan for
/// the first descriptor whose ModelCode equals the code. They return null or false when nothing
/// matches. They search only the three groups, so the default, alt and fourth models are reached
/// only through their getters.
/// </summary>
public static class ModelCatalog
{
    private static ModelDescriptor[] groups;

    private static ModelDescriptor defaultModel;

    private static ModelDescriptor altModel;

    private static ModelDescriptor fourthModel;

    private static ModelDescriptor firstGroup;

    private static ModelDescriptor secondGroup;

    private static ModelDescriptor thirdGroup;

    static ModelCatalog()
    {
        string defaultName = ResourceStringLoader.LookupString(-833884682);
        string defaultCode = ResourceStringLoader.LookupString(-833884729);
        string defaultDescription = ResourceStringLoader.LookupString(-833884716);
        // Four kinds in the order 400-480, 136-174, 450-520, 300-350 MHz; the fourth model uses
        // the same set and order.
        Dimensions[] defaultKinds = new Dimensions[4];
        defaultKinds[0] = ProductKinds.Band400To480();
        defaultKinds[1] = ProductKinds.Band136To174();
        defaultKinds[2] = ProductKinds.Band450To520();
        defaultKinds[3] = ProductKinds.Band300To350();
        defaultModel = new ModelDescriptor(defaultName, defaultCode, defaultDescription, defaultKinds);

        string altName = ResourceStringLoader.LookupString(-833885151);
        string altCode = ResourceStringLoader.LookupString(-833885122);
        string altDescription = ResourceStringLoader.LookupString(-833885169);
        // This descriptor lists only two kinds, 400-480 and 450-520 MHz.
        Dimensions[] altKinds = new Dimensions[2];
        altKinds[0] = ProductKinds.Band400To480();
        altKinds[1] = ProductKinds.Band450To520();
        altModel = new ModelDescriptor(altName, altCode, altDescription, altKinds);

        string firstName = ResourceStringLoader.LookupString(-833885151);
        string firstCode = ResourceStringLoader.LookupString(-833885122);
        string firstDescription = ResourceStringLoader.LookupString(-833885169);
        // The three groups all share the order 400-480, 450-520, 350-400, 136-174 MHz; they differ
        // in their product name and, for the fourth model, model code.
        Dimensions[] firstKinds = new Dimensions[4];
        firstKinds[0] = ProductKinds.Band400To480();
        firstKinds[1] = ProductKinds.Band450To520();
        firstKinds[2] = ProductKinds.Band350To400();
        firstKinds[3] = ProductKinds.Band136To174();
        firstGroup = new ModelDescriptor(firstName, firstCode, firstDescription, firstKinds);

        string secondName = ResourceStringLoader.LookupString(-833885160);
        string secondCode = ResourceStringLoader.LookupString(-833885122);
        string secondDescription = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] secondKinds = new Dimensions[4];
        secondKinds[0] = ProductKinds.Band400To480();
        secondKinds[1] = ProductKinds.Band450To520();
        secondKinds[2] = ProductKinds.Band350To400();
        secondKinds[3] = ProductKinds.Band136To174();
        secondGroup = new ModelDescriptor(secondName, secondCode, secondDescription, secondKinds);

        string thirdName = ResourceStringLoader.LookupString(-833885079);
        string thirdCode = ResourceStringLoader.LookupString(-833885122);
        string thirdDescription = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] thirdKinds = new Dimensions[4];
        thirdKinds[0] = ProductKinds.Band400To480();
        thirdKinds[1] = ProductKinds.Band450To520();
        thirdKinds[2] = ProductKinds.Band350To400();
        thirdKinds[3] = ProductKinds.Band136To174();
        thirdGroup = new ModelDescriptor(thirdName, thirdCode, thirdDescription, thirdKinds);

        string fourthName = ResourceStringLoader.LookupString(-833885082);
        string fourthCode = ResourceStringLoader.LookupString(-833885066);
        string fourthDescription = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] fourthKinds = new Dimensions[4];
        fourthKinds[0] = ProductKinds.Band400To480();
        fourthKinds[1] = ProductKinds.Band136To174();
        fourthKinds[2] = ProductKinds.Band450To520();
        fourthKinds[3] = ProductKinds.Band300To350();
        fourthModel = new ModelDescriptor(fourthName, fourthCode, fourthDescription, fourthKinds);

        groups = new ModelDescriptor[3]
        {
            firstGroup,
            secondGroup,
            thirdGroup
        };
    }

    public static ModelDescriptor[] SortedGroups()
    {
        System.Array.Sort(groups, new ModelNameComparer());
        return groups;
    }

    public static ModelDescriptor GetDefaultModel()
    {
        return defaultModel;
    }

    public static ModelDescriptor GetAltModel()
    {
        return altModel;
    }

    public static ModelDescriptor GetFourthModel()
    {
        return fourthModel;
    }

    public static ModelDescriptor GetFirstGroup()
    {
        return firstGroup;
    }

    public static ModelDescriptor GetSecondGroup()
    {
        return secondGroup;
    }

    public static ModelDescriptor GetThirdGroup()
    {
        return thirdGroup;
    }

    internal static ModelDescriptor FindByCode(string code)
    {
        ModelDescriptor[] models = SortedGroups();
        checked
        {
            for (int i = 0; i < models.Length; i++)
            {
                ModelDescriptor model = models[i];
                if (!(model.ModelCode == code))
                {
                    continue;
                }

                return model;
            }

            return null;
        }
    }

    internal static bool ContainsCode(string code)
    {
        ModelDescriptor[] models = SortedGroups();
        checked
        {
            for (int i = 0; i < models.Length; i++)
            {
                ModelDescriptor model = models[i];
                if (!(model.ModelCode == code))
                {
                    continue;
                }

                return true;
            }

            return false;
        }
    }
}

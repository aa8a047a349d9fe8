/// <summary>
/// Fixed catalogue of model descriptors built once in the static constructor; only the three group
/// descriptors are searchable by code.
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
        // The numeric keys select resource strings; several descriptors reuse the same keys, so
        // they share those texts.
        string defaultText1 = ResourceStringLoader.LookupString(-833884682);
        string defaultText2 = ResourceStringLoader.LookupString(-833884729);
        string defaultText3 = ResourceStringLoader.LookupString(-833884716);
        // Four kinds in the order akg, aki, akk, akl; the fourth model uses the same set and
        // order.
        Dimensions[] defaultKinds = new Dimensions[4];
        defaultKinds[0] = ProductKinds.akg();
        defaultKinds[1] = ProductKinds.aki();
        defaultKinds[2] = ProductKinds.akk();
        defaultKinds[3] = ProductKinds.akl();
        defaultModel = new ModelDescriptor(defaultText1, defaultText2, defaultText3, defaultKinds);

        string altText1 = ResourceStringLoader.LookupString(-833885151);
        string altText2 = ResourceStringLoader.LookupString(-833885122);
        string altText3 = ResourceStringLoader.LookupString(-833885169);
        // This descriptor lists only two kinds, akg and akk.
        Dimensions[] altKinds = new Dimensions[2];
        altKinds[0] = ProductKinds.akg();
        altKinds[1] = ProductKinds.akk();
        altModel = new ModelDescriptor(altText1, altText2, altText3, altKinds);

        // Same three string keys as the alt model, but with four kinds, so the two descriptors
        // differ only in their kind list.
        string firstText1 = ResourceStringLoader.LookupString(-833885151);
        string firstText2 = ResourceStringLoader.LookupString(-833885122);
        string firstText3 = ResourceStringLoader.LookupString(-833885169);
        // The three groups all share the order akg, akk, akj, aki; they differ in their first and,
        // for the fourth model, second text.
        Dimensions[] firstKinds = new Dimensions[4];
        firstKinds[0] = ProductKinds.akg();
        firstKinds[1] = ProductKinds.akk();
        firstKinds[2] = ProductKinds.akj();
        firstKinds[3] = ProductKinds.aki();
        firstGroup = new ModelDescriptor(firstText1, firstText2, firstText3, firstKinds);

        string secondText1 = ResourceStringLoader.LookupString(-833885160);
        string secondText2 = ResourceStringLoader.LookupString(-833885122);
        string secondText3 = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] secondKinds = new Dimensions[4];
        secondKinds[0] = ProductKinds.akg();
        secondKinds[1] = ProductKinds.akk();
        secondKinds[2] = ProductKinds.akj();
        secondKinds[3] = ProductKinds.aki();
        secondGroup = new ModelDescriptor(secondText1, secondText2, secondText3, secondKinds);

        string thirdText1 = ResourceStringLoader.LookupString(-833885079);
        string thirdText2 = ResourceStringLoader.LookupString(-833885122);
        string thirdText3 = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] thirdKinds = new Dimensions[4];
        thirdKinds[0] = ProductKinds.akg();
        thirdKinds[1] = ProductKinds.akk();
        thirdKinds[2] = ProductKinds.akj();
        thirdKinds[3] = ProductKinds.aki();
        thirdGroup = new ModelDescriptor(thirdText1, thirdText2, thirdText3, thirdKinds);

        string fourthText1 = ResourceStringLoader.LookupString(-833885082);
        string fourthText2 = ResourceStringLoader.LookupString(-833885066);
        string fourthText3 = ResourceStringLoader.LookupString(-833885169);
        Dimensions[] fourthKinds = new Dimensions[4];
        fourthKinds[0] = ProductKinds.akg();
        fourthKinds[1] = ProductKinds.aki();
        fourthKinds[2] = ProductKinds.akk();
        fourthKinds[3] = ProductKinds.akl();
        fourthModel = new ModelDescriptor(fourthText1, fourthText2, fourthText3, fourthKinds);

        // Only the groups go into the searchable array; the default, alt and fourth models stay
        // reachable only through their getters.
        ModelDescriptor[] array = new ModelDescriptor[3]
        {
            firstGroup,
            secondGroup,
            thirdGroup
        };
        groups = array;
    }

    public static ModelDescriptor[] SortedGroups()
    {
        // Sorts the shared static array in place on every call, so callers holding it see the new
        // order; concurrent callers would sort the same array at once.
        System.Array.Sort(groups, new cf());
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
        // The first match in the sorted order wins, so with duplicate codes the comparer decides
        // which descriptor is returned; null when none matches.
        ModelDescriptor[] array = SortedGroups();
        checked
        {
            for (int i = 0; i < array.Length; i++)
            {
                ModelDescriptor model = array[i];
                // String equality is ordinal and case sensitive; a null code matches only a
                // descriptor whose code is null.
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
        ModelDescriptor[] array = SortedGroups();
        checked
        {
            for (int i = 0; i < array.Length; i++)
            {
                ModelDescriptor model = array[i];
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

/*
 * A resource path plus the named, typed entries it depends on.
 */
using System.Collections.Generic;

public class UIResourceData
{
    public string Path;
    public List<DependsData> Dependence = new List<DependsData>();
}

public class DependsData
{
    public string name;
    public ResourceType type;
}

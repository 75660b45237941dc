/// <summary>
/// Reads a value from the Constant table by its key; the column that holds it follows data_type
/// (constant1 for 0, constant2 for 1, constant3 otherwise).
/// </summary>
public static class ConfigTool
{
    public static int GetInt(string key, int def)
    {
        Constant constant = Config.GetConstant(key);
        if (constant == null)
        {
            return def;
        }
        switch (constant.data_type)
        {
            case 0:
                int value;
                return int.TryParse(constant.constant1, out value) ? value : def;
            case 1:
                return constant.constant2;
            default:
                return (int)constant.constant3;
        }
    }
}

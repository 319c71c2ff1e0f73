/*
 * Kinds of value a database query field can carry, including Ignore and Now.
 */
namespace ValdaLor.Code
{
    public enum DBDataType
    {
        Ignore,
        Integer,
        Double,
        Boolean,
        String,
        StringTrim,
        Date,
        DateTime,
        Now
    }
}

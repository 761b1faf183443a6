/*
 * Kinds of installer item: install, update or license, numbered 0 to 2.
 */
namespace InstHostWpf.Forms
{
    public enum ItemType
    {
        Install = 0,
        Update = 1,
        License = 2,
    }
}

/*
 * The two genders a character is built with: male (0) and female (1).
 */
namespace Velsatra.Appearance
{
    public enum Gender
    {
        male,
        female
    }
}

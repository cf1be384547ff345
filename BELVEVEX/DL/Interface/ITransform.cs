namespace BELVEVEX.DL.Interface
{
    /// <summary>Converts a field value between the editor value and the value stored on the radio.</summary>
    public interface ITransform
    {
        /// <summary>Turns the editor value of <paramref name="field"/> into its device value.</summary>
        object Pack(IField field);
        /// <summary>Turns the device value (CPValue) of <paramref name="field"/> into its editor value.</summary>
        object UnPack(IField field);
    }
}

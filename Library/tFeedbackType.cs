[System.Serializable]
[System.CodeDom.Compiler.GeneratedCode("xsd", "2.0.50727.3038")]
public enum tFeedbackType
{
    SybaseConversionFeedback = 0,
    SybaseValidationFeedback = 1,
    ImportToProFeedback = 2,
    ElsterFeedback = 3,
    LisaFeedback = 4,
}

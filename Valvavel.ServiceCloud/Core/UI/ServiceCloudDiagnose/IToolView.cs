/*
 * Declares two views on IView, one with settable data and one with read-only data.
 */
namespace Valvavel.ServiceCloud.Core.UI.ServiceCloudDiagnose {
    public interface IToolView :  IView{

        object Data { get; set;}

    }

    public interface IDiagnoseView : IView { 
    
        object Data {get;}

    }
}

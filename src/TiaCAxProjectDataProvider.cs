using System;
using System.Linq;
using Velteza.Common.Base;
using Velteza.Common.ConverterPattern.Extensions;
using Velteza.Common.ConverterPattern.Interfaces;
using Velteza.Tia.Openness.Interop.Domain;
using Velteza.Common.Extensions;
using Velteza.CAx.Service;
using Velteza.CAx.Service.Domain.CAEX;

namespace Velteza.Tia.CAx.DataProvider
{
    /// <summary>
    /// Data Provider for TIA Projects from a CAx source
    /// </summary>
    public class TiaCAxProjectDataProvider
    {
        private readonly ICustomConvertersFactory convertersFactory;
        public TiaCAxProjectDataProvider()
        {
            convertersFactory = new CAxConvertersFactory();
        }

        /// <summary>
        /// Creates a TiaProject from a CAx data source
        /// </summary>
        /// <param name="path">The path of the CAx file</param>
        /// <param name="setMessage">Action to set a message of the current data provider action</param>
        /// <param name="cancelConversion">Action to cancel the convertion of data to TiaProject</param>
        /// <returns>A Result class that incapsulate the created TiaProject</returns>
        public Result<TiaProject> Get(string path, Action<string> setMessage, System.Action cancelConversion)
        {
            TiaProject newProject = null;

            var caexFileService = new CAEXFileService();
            // Converts the first internal element of the first instance hierarchy as the project;
            // an empty hierarchy makes First throw instead of giving an error result.
            var conversionResult = caexFileService.LoadFromFile(path).OnSuccess(f =>
            {
                var projectElement = f.InstanceHierarchy.First().InternalElement.First();
                //Convert
                newProject = projectElement.Convert<InternalElementType, TiaProject>(convertersFactory.Create(), setMessage, cancelConversion);
            });

            // A null project means loading failed and OnSuccess never ran, so the load error
            // message is passed on.
            if (newProject == null)
            {
                // Any error message comes from the file load result, not from the conversion step.
                return Result.Fail<TiaProject>(conversionResult.ErrorMessage);
            }

            //Return created TiaProject
            return Result.Ok(newProject);
        }
    }
}

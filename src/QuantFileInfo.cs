/*
 * Holds a data file's name, its MS scan summary, separation technique and two data-presence flags,
 * and serves them through IBDAFileInformation. The scan summary is handed out as the same object,
 * so callers reach per-scan-type details and MRM transitions through it. Every value is fixed at
 * construction, since no member assigns the fields afterwards.
 */
using System;
using System.Data;
using Agilent.MassSpectrometry.DataAnalysis;
using Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes.Properties;

namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes
{
   public class QuantFileInfo : IBDAFileInformation, ICloneable
   {
      /// <summary>
      /// Left null by the parameterless constructor; DataFileName returns it unchanged.
      /// </summary>
      private string m_dataFileName;
      private QuantMSScanFileInfo m_scanFileInfo;
      private SeparationTechnique m_separationType;
      private bool m_msDataPresent;
      private bool m_nonMsDataPresent;

      /// <summary>
      /// Builds an empty record: a scan summary with NoMS scan type, Both polarity and no scan-type
      /// entries, the enum's default separation technique, a null file name and both presence flags
      /// false.
      /// </summary>
      public QuantFileInfo()
      {
         m_scanFileInfo = new QuantMSScanFileInfo();
         m_separationType = default(SeparationTechnique);
      }

      /// <summary>
      /// Stores the arguments as given. scanFileInfo is kept by reference, so changes made to that
      /// object later still show through MSScanFileInformation.
      /// </summary>
      public QuantFileInfo(string dataFileName, QuantMSScanFileInfo scanFileInfo, 
          SeparationTechnique separationType, bool msDataPresent, bool nonMsDataPresent)
      {
         m_dataFileName = dataFileName;
         m_scanFileInfo = scanFileInfo;
         m_separationType = separationType;
         m_msDataPresent = msDataPresent;
         m_nonMsDataPresent = nonMsDataPresent;
      }  // constructor

      DateTime IBDAFileInformation.AcquisitionTime
      {
         get { throw new NotImplementedException(); }
      }

      void IBDAFileInformation.Clear()
      {
         throw new NotImplementedException();
      }

      IBDAFileInformation IBDAFileInformation.Clone()
      {
         throw new NotImplementedException();
      }

      string IBDAFileInformation.DataFileName
      {
         get { return m_dataFileName; }
      }

      string IBDAFileInformation.GetDeviceName(DeviceType devType)
      {
         throw new NotImplementedException();
      }

      DataTable IBDAFileInformation.GetDeviceTable(StoredDataType desiredType)
      {
         throw new NotImplementedException();
      }

      DataTable IBDAFileInformation.GetSignalTable(string deviceNameOrdinalNumber, StoredDataType desiredType)
      {
         throw new NotImplementedException();
      }

      IRange IBDAFileInformation.GetSpectrumXAxisLimit(string deviceNameOrdinalNumber)
      {
         throw new NotImplementedException();
      }

      IRMStatus IBDAFileInformation.IRMStatus
      {
         get { throw new NotImplementedException(); }
      }

      /// <summary>
      /// Reports the flag passed to the constructor; nothing here inspects the file to decide it.
      /// </summary>
      bool IBDAFileInformation.IsMSDataPresent()
      {
         return m_msDataPresent;
      }

      bool IBDAFileInformation.IsNonMSDataPresent()
      {
         return m_nonMsDataPresent;
      }

      bool IBDAFileInformation.IsStoredDataTypePresent(string deviceNameOrdinalNumber, StoredDataType desiredType)
      {
         throw new NotImplementedException();
      }

      bool IBDAFileInformation.IsUVSignalPresent(DeviceType devType, string signalName, ref string devName)
      {
         throw new NotImplementedException();
      }

      bool IBDAFileInformation.IsUVSpectralDataPresent()
      {
         throw new NotImplementedException();
      }

      /// <summary>
      /// Returns the stored QuantMSScanFileInfo itself, so its cached MRM transition array is
      /// shared by every caller.
      /// </summary>
      IBDAMSScanFileInformation IBDAFileInformation.MSScanFileInformation
      {
         get { return m_scanFileInfo; }
      }

      MeasurementType IBDAFileInformation.MeasurementType
      {
         get { throw new NotImplementedException(); }
      }

      SeparationTechnique IBDAFileInformation.SeparationTechnique
      {
         get { return m_separationType; }
      }

      object ICloneable.Clone()
      {
         throw new NotImplementedException();
      }

   }  // class QuantFileInfo

   
}  // namespace Agilent.MassSpectrometry.DataAnalysis.Quantitative.CoreDataTypes

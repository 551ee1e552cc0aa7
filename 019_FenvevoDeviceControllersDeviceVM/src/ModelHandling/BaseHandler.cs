/*
 * Base for handlers that read one XML configuration file from the folder holding the executing
 * assembly. A subclass sets HANDLER_FILENAME in its constructor. Init then loads that file once
 * into the shared document field, and later calls keep that document. Subclass methods check
 * document for null and call ThrowNotInitedException when Init has not succeeded.
 */
using System;
using System.IO;
using System.Reflection;
using System.Xml;

using ICSharpCode.Core;

using log4net;

using Fenvevo.Device.Controllers.DeviceVMBController.Exceptions;

namespace Fenvevo.Device.Controllers.DeviceVMBController.ModelHandling
{
	/// <summary>
	/// A base class for all controller handling classes.
	/// </summary>
	internal class BaseHandler
	{
	    private static ILog logger = LogManager.GetLogger("fenvevo.log");
	  	
		protected XmlDocument document;
		
		/// <summary>
		/// Loads the handler's XML file, located next to the add-in assembly, into memory.
		/// </summary>
		/// <returns></returns>
	  	public bool Init()
	  	{
	  		if (document == null)
            {
            	String addinLocation = Assembly.GetExecutingAssembly().Location; 
            	FileInfo fi = new FileInfo(addinLocation);
            	FileInfo xmlConfig = new FileInfo(fi.Directory.FullName + "\\" + HANDLER_FILENAME);
            	if (!xmlConfig.Exists)
            	{
                	throw new FileNotFoundException
                					(String.Format
                					 (ResourceService.GetString("vmbc_exc_file_not_found"), xmlConfig.FullName)
                					);
            	}
            	XmlDocument loaded = new XmlDocument();
            	// With no resolver, external DTDs or entities referenced by the file are not
            	// fetched during Load.
            	loaded.XmlResolver = null;
            	loaded.Load(xmlConfig.FullName);
            	// Assigned only after Load succeeds, so a parse failure leaves document null and
            	// Init can be called again.
            	document = loaded;
			              
            	return true;
			}
            return true;
	  	}
	  	
	  	/// <summary>
	  	/// Always throws, so a caller that reaches it stops at this point.
	  	/// </summary>
	  	protected void ThrowNotInitedException(BaseHandler handler)	
	  	{
	    	throw new HandlerNotInitedException
	    									(String.Format
	    									 (ResourceService.GetString("vmbc_exc_is_not_inited")
	    									  , handler.GetType()
	    									 )
		    								);
	  	}
	  	
	  	protected String HANDLER_FILENAME = String.Empty;
	}
}

/*
 * Reads authorization-setting models from an XML file into SecurityModel objects and caches them
 * by model name. The constructor only sets HANDLER_FILENAME and an empty cache; CheckModel and
 * LoadSecurityModel call ThrowNotInitedException while `document` is null, so the document must be
 * loaded first. GetSecurityModel returns the cached model or calls LoadSecurityModel. That method
 * finds the model element by name and reads attributes from its grandparent group element. It then
 * walks the group's security-list children: security-desc nodes become field descriptions, known
 * element names switch flags on, and any other child goes to SetOption.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using Fenvevo.Device.Controllers.DevicePACController.ModelHandling;

namespace Fenvevo.Device.Controllers.DevicePACController.ModelHandling
{
	/// <summary>
	/// Класс для работы с защищенным хранилищем описаний авторизации в AuthSettingsGroup.xml. 
	/// Наследуется от класса BaseHandler, отвечает за загрузку множества моделей, которые будут впоследствии использоваться DevicePACController.
	/// </summary>
	internal class SecurityModelGroupHandler : BaseHandler
	{
		#region Constants
		
		/// <summary>
		/// These four attributes are read from the model's grandparent group element, not from the
		/// model element itself.
		/// </summary>
		private const string ModelTypeAttibute = "id";
		private const string PACControllerAttribute = "pacController";
		private const string CheckKMWSDLVersionAttribute = "checkKMWSDLVersion";
		private const string DomainNamesListSize = "domain-names-list-size";
		
		// поиск модели по имени
		private const string SearchModelString = "//model[@name='{0}']";
		
		// строковые константы для навигации по иерархии модели
		private const string SecurityListElement = "security-list";
		/// <summary>
		/// Children of security-list with this name are picked by their name attribute; children
		/// with any other name are treated as flags or options.
		/// </summary>
		private const string SecurityDescNode = "security-desc";

		// строковые константы для map-поля field-desc
		private const string FieldNameAttibute = "name";
		/// <summary>
		/// The value is parsed with Convert.ToInt32, so a non-numeric len throws FormatException.
		/// </summary>
		private const string LengthAttribute = "len";
		private const string CharactersAttibute = "chars";

		// строковые константы для вычитки map-полей формы
		private const string SecDomainName = "domain-name";
		/// <summary>
		/// Of these names, domain-name, server-name, ldapserver-name, name1-name, name2-name and
		/// email-name are matched against the name attribute of security-desc nodes; all the others
		/// are matched against element names.
		/// </summary>
		private const string SecServerName = "server-name";
		private const string SecPortNumber = "port-number";
		private const string SecPortNumberPossible = "port-number-possible";		
		private const string SecEnableLogin = "enable-user-login";
		private const string SecLocalAuth = "local-auth";
		private const string SecNetworkAuth = "network-auth";
		private const string SecServerTypes = "server-types";
		private const string SecServerType = "server-type";
		private const string SecPermitUnknownJob = "permit-unknown-job";
		private const string SecLDAPServerName = "ldapserver-name";
		private const string SecName1Name = "name1-name";
		private const string SecName2Name = "name2-name";
		private const string SecEMailName = "email-name";
		private const string SecObtainNetworkUserProperty = "obtain-network-user-property";

		private const string SecLDAPPortNumber = "ldap-port-number";
		private const string SecLDAPEncryption = "ldap-encryption";
		private const string SecSearchTimeout = "search-timeout";
		private const string SecLDAPAuthenticationType = "ldap-authentication-type";
		private const string SecKeyboardLogin = "keyboard-login";
		private const string SecPasswordLogin = "password-login";
		private const string SecLocalAuthorization = "local-authorization";
		private const string SecSimpleLogin = "simple-login";

		#endregion
				
		#region Fields
		
		// хранилище моделей - сделано для кэширования
		private Dictionary<string, SecurityModel> modelDictionary;

		#endregion

		#region Constructor
		
		/// <summary>
		/// Конструктор, инициализируем внутренние поля, задаем имя файла, из которого будет загружаться модель устройства.
		/// </summary>
		public SecurityModelGroupHandler()
		{
			// Keyed with the default case-sensitive comparer, so "A" and "a" are separate entries;
			// entries are never removed.
			modelDictionary = new Dictionary<string, SecurityModel>();
			
			// загружаем файл AuthSettingsGroup.xml, в котором хранятся типы описаний операций аутентификации
			HANDLER_FILENAME = @"Conf\AuthSettingsGroup.xml";
		}
		
		#endregion
		
		#region API
		
		/// <summary>
		/// Проверяет наличие модели в файле AuthSettingsGroup.xml по имени модели.
		/// </summary>
		/// <param name="modelName">Имя модели</param>
		/// <returns>true, если модель содержится в AuthSettingsGroup.xml</returns>
		public bool CheckModel(string modelName)
		{
			if (document == null)
			{
				ThrowNotInitedException(this);
			}
		 	
			// Finds the first element named model anywhere in the document whose name attribute
			// equals modelName.
			XmlNode model = document.SelectSingleNode( string.Format(SearchModelString, modelName) );
			return ( model != null );
		}

		/// <summary>
		/// Загружает модель с диска и возвращает ее в формате SecurityModel - объекта, содержащего описание модели авторизации.
		/// </summary>
		/// <param name="modelName">Имя модели</param>
		/// <returns></returns>
		public SecurityModel GetSecurityModel(string modelName)
		{			
			// The same instance is handed to every caller, so changes to it are seen later. A
			// missing model is cached as null and never looked up again.
			if (!modelDictionary.ContainsKey(modelName))
			{
				modelDictionary[modelName] = LoadSecurityModel(modelName);
			}
			return modelDictionary[modelName];
		}
		
		#endregion
		
		#region Private
		
		
		/// <summary>
		/// Загружает модель
		/// </summary>
		/// <param name="modelName">Имя модели</param>
		/// <returns></returns>
		private SecurityModel LoadSecurityModel(string modelName)
		{
			// Stays null when no model matches, so the method returns null instead of throwing.
			SecurityModel securityModel = null;
			
			if (document == null)
			{
				ThrowNotInitedException(this);
			}
			
			XmlNode node = document.SelectSingleNode( string.Format(SearchModelString, modelName) );
			
			if (node != null)
			{
				securityModel = new SecurityModel();
				securityModel.ModelName = modelName;
				
				// загрузка общих свойств (без вычитки массов <field-map>, они объектные)
				XmlNode securityGroup = node.ParentNode.ParentNode;
				// The attributes come from the model's grandparent, so every model under the same
				// grandparent gets the same type, controller, check flag and list size.
				XmlAttribute modelAtrtribute = securityGroup.Attributes[ModelTypeAttibute];
				
				if (modelAtrtribute != null)
				{
					securityModel.ModelType = modelAtrtribute.Value;
				}
				
				XmlAttribute pacController = securityGroup.Attributes[PACControllerAttribute];

				if (pacController != null)
				{
					// An integer cast to the enum, e.g. "2" becomes the member with value 2; the
					// cast does not check that such a member exists, and non-numeric text throws.
					securityModel.PACController =
						(PACModel.PACControllerType)Convert.ToInt32(pacController.Value);
				}
				
				XmlAttribute checkKMWSDL = securityGroup.Attributes[CheckKMWSDLVersionAttribute];

				if (checkKMWSDL != null)
				{
					// Convert.ToBoolean accepts "true" or "false" in any case; "1" or "yes" throws
					// FormatException.
					securityModel.CheckKMWSDLVersion = Convert.ToBoolean(checkKMWSDL.Value);
				}

				XmlAttribute domainNamesListSizeAttribute = securityGroup.Attributes[DomainNamesListSize];
				
				if (domainNamesListSizeAttribute != null)
				{
					securityModel.DomainNamesListSize = Convert.ToInt32(domainNamesListSizeAttribute.Value);
				}
				
				// Only the first security-list child of the group is read; without one, the model
				// keeps only the group attributes.
				XmlNode securityList = securityGroup.SelectSingleNode(SecurityListElement);
				
				// если описания есть, то загружаем их в модель
				if (securityList != null && securityList.ChildNodes.Count > 0)
				{
						// Children are handled in document order, so a repeated field description
						// overwrites the earlier one, while a repeated flag simply stays true.
						foreach (XmlNode node1 in securityList.ChildNodes)
						{
							if (node1.Name.Equals(SecurityDescNode))
							{
								// A security-desc without a name attribute is skipped, and names
								// not listed in the switch below are ignored too.
								XmlAttribute name = node1.Attributes[FieldNameAttibute];
								if (name == null)
								{
									continue;
								}
								switch(name.Value)
								{
									case SecDomainName:

										securityModel.DomainName = FillFieldDescription(node1);
		                                    break;

									case SecServerName:

										securityModel.ServerName = FillFieldDescription(node1);
		                                    break;

									case SecLDAPServerName:

										securityModel.LDAPServerName = FillFieldDescription(node1);
		                                    break;

									case SecName1Name:

										securityModel.Name1Name = FillFieldDescription(node1);
		                                    break;

									case SecName2Name:

										securityModel.Name2Name = FillFieldDescription(node1);
		                                    break;

									case SecEMailName:

										securityModel.EmailName = FillFieldDescription(node1);
			                                    break;
								}
							}
							else
							{
								// Presence alone sets a flag; the element's attributes and content
								// are not read, and absent elements leave the properties at their
								// defaults.
								switch (node1.Name)
								{
									case SecEnableLogin:
										securityModel.AllowEnableUserLogin = true;
										break;
									case SecLocalAuth:
										securityModel.AllowLocalAuthentication = true;
										break;
									case SecNetworkAuth:
										securityModel.AllowNetworkAuthentication = true;
										break;
									case SecPermitUnknownJob:
										securityModel.AllowPermitUnknownJob = true;
										break;
									case SecObtainNetworkUserProperty:
										securityModel.AllowObtainNetworkUserProperty = true;
										break;
									case SecPortNumber:
										securityModel.AllowPortNumber = true;
										break;
									case SecPortNumberPossible:
										securityModel.AllowPortNumberPossible = true;
										break;
									case SecLDAPPortNumber:
										securityModel.AllowLDAPPortNumber = true;
										break;
									case SecLDAPEncryption:
										securityModel.AllowLDAPEncryption = true;
										break;
									case SecSearchTimeout:
										securityModel.AllowSearchTimeout = true;
										break;
									case SecLDAPAuthenticationType:
										securityModel.AllowLDAPAuthenticationType = true;
										break;
									case SecKeyboardLogin:
										securityModel.AllowKeyboardLogin = true;
										break;
									case SecPasswordLogin:
										securityModel.AllowPasswordLogin = true;
										break;
									case SecLocalAuthorization:
										securityModel.AllowLocalAuthorization = true;
										break;
									case SecSimpleLogin:
										securityModel.AllowSimpleLogin = true;
										break;
									case SecServerTypes:
										// A new list replaces any earlier one, so with two
										// server-types elements only the last one's entries
										// remain.
										securityModel.AllowServerTypes = new List<string>();
										XmlNodeList serviceTypeNodes = node1.SelectNodes(SecServerType);
										foreach (XmlNode snode in serviceTypeNodes)
										{
											// A server-type element without a name attribute is
											// skipped.
											XmlAttribute nameAtr = snode.Attributes[FieldNameAttibute];
											if (nameAtr != null)
												securityModel.AllowServerTypes.Add(nameAtr.Value);
										}
										break;
									default:
										// ChildNodes also holds comment and text nodes, whose
										// names such as "#comment" fall through to here together
										// with unknown elements.
										securityModel.SetOption(node1);
										break;
								}
							}
						}
				}
			}
			return securityModel;
		}

		/// <summary>
		/// Builds a FieldDescription from the len and chars attributes; a missing attribute leaves
		/// that property at its default, e.g. len="32" with no chars gives Length 32 and an
		/// untouched CharacterSet.
		/// </summary>
		private static FieldDescription FillFieldDescription(XmlNode node)
		{
			FieldDescription fd = new FieldDescription();
			
			XmlAttribute length = node.Attributes[LengthAttribute];
			XmlAttribute charSet = node.Attributes[CharactersAttibute];

			if (length != null)
			{
				fd.Length = Convert.ToInt32(length.Value);
			}

			if (charSet != null)
			{
				// The chars text is stored exactly as written, with no parsing or checking.
				fd.CharacterSet = charSet.Value;
			}
			
			return fd;
		}

		#endregion
	}
}

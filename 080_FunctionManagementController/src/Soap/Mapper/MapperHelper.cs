/*
 * Hands out one shared instance of each of six SOAP mapper types through static read-only
 * properties, each backed by its own Lazy field. A mapper is built the first time its property is
 * read, not when the class loads. Every later read of that property returns the same object.
 */
using System;
using System.Threading;

namespace FunctionManagement.Controller.Soap.Mapper
{

/// <summary>
/// Because the instances are static and shared across the assembly, any state a mapper keeps is
/// seen by every caller.
/// </summary>
internal static class MapperHelper
{
  /// <summary>
  ///   オプションキット機能種別マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static OptionKitTypeMapper OptionKitTypeMapper => _optionKitTypeMapper.Value;

  /// <summary>
  ///   オプションキット機能種別文字列マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static OptionKitTypeStringMapper OptionKitTypeStringMapper => _optionKitTypeStringMapper.Value;

  /// <summary>
  ///   アクティベーション方法マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static ActivateModeTypeMapper ActivateModeTypeMapper => _activateModeTypeMapper.Value;

  /// <summary>
  ///   オプションキット状態マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static OptionKitStatusTypeMapper OptionKitStatusTypeMapper => _optionKitStatusTypeMapper.Value;

  /// <summary>
  ///   日付情報マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static DateTimeEntryMapper DateTimeEntryMapper => _dateTimeEntryMapper.Value;

  /// <summary>
  ///   オプションキット情報マッパーのインスタンスを取得する静的プロパティ
  /// </summary>
  public static OptionKitInformationEntryMapper OptionKitInformationEntryMapper =>
    _optionKitInformationEntryMapper.Value;

  /// <summary>
  /// ExecutionAndPublication lets only one thread run the factory even when several threads read
  /// the property at once, so callers never get two different instances. If the constructor throws,
  /// Lazy caches that exception and every later read rethrows it instead of trying again.
  /// </summary>
  private static readonly Lazy<OptionKitTypeMapper> _optionKitTypeMapper =
    new Lazy<OptionKitTypeMapper>(() => new OptionKitTypeMapper(), LazyThreadSafetyMode.ExecutionAndPublication);

  private static readonly Lazy<OptionKitTypeStringMapper> _optionKitTypeStringMapper =
    new Lazy<OptionKitTypeStringMapper>(() => new OptionKitTypeStringMapper(), LazyThreadSafetyMode.ExecutionAndPublication);

  private static readonly Lazy<ActivateModeTypeMapper> _activateModeTypeMapper =
    new Lazy<ActivateModeTypeMapper>(() => new ActivateModeTypeMapper(), LazyThreadSafetyMode.ExecutionAndPublication);

  private static readonly Lazy<OptionKitStatusTypeMapper> _optionKitStatusTypeMapper =
    new Lazy<OptionKitStatusTypeMapper>(() => new OptionKitStatusTypeMapper(), LazyThreadSafetyMode.ExecutionAndPublication);

  private static readonly Lazy<DateTimeEntryMapper> _dateTimeEntryMapper =
    new Lazy<DateTimeEntryMapper>(() => new DateTimeEntryMapper(), LazyThreadSafetyMode.ExecutionAndPublication);

  private static readonly Lazy<OptionKitInformationEntryMapper> _optionKitInformationEntryMapper =
    new Lazy<OptionKitInformationEntryMapper>(() => new OptionKitInformationEntryMapper(), LazyThreadSafetyMode.ExecutionAndPublication);
}
}

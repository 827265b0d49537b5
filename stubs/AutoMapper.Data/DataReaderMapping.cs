// Stand-in for the AutoMapper.Data package, which no registry here serves: AddDataReaderMapping
// makes every CreateMap<IDataRecord, T> map each column to the writable property of the same
// name (case-insensitive). DBNull and columns with no property leave the default; a T with no
// properties to fill (int, decimal, string, ...) takes the first column.
using System;
using System.Data;
using System.Reflection;

namespace AutoMapper.Data
{
    public static class DataReaderMappingExtensions
    {
        public static void AddDataReaderMapping(this IMapperConfigurationExpression cfg)
        {
            cfg.ForAllMaps((typeMap, map) =>
            {
                if (typeMap.SourceType == typeof(IDataRecord))
                    map.ConvertUsing(typeof(DataRecordConverter<>).MakeGenericType(typeMap.DestinationType));
            });
        }
    }

    public class DataRecordConverter<T> : ITypeConverter<IDataRecord, T>
    {
        public T Convert(IDataRecord source, T destination, ResolutionContext context)
        {
            var type = typeof(T);
            if (type.IsPrimitive || type == typeof(decimal) || type == typeof(string) || type == typeof(DateTime) || Nullable.GetUnderlyingType(type) != null)
                return source.FieldCount == 0 ? default(T) : (T)ConvertValue(source.GetValue(0), type);

            var result = destination == null ? Activator.CreateInstance<T>() : destination;
            for (var i = 0; i < source.FieldCount; i++)
            {
                var property = type.GetProperty(source.GetName(i), BindingFlags.Public | BindingFlags.Instance | BindingFlags.IgnoreCase);
                if (property == null || !property.CanWrite)
                    continue;
                var value = source.GetValue(i);
                if (value is DBNull)
                    continue;
                property.SetValue(result, ConvertValue(value, property.PropertyType));
            }
            return result;
        }

        private static object ConvertValue(object value, Type type)
        {
            if (value is DBNull)
                return type.IsValueType ? Activator.CreateInstance(type) : null;
            var target = Nullable.GetUnderlyingType(type) ?? type;
            if (target.IsInstanceOfType(value))
                return value;
            if (target.IsEnum)
                return Enum.ToObject(target, value);
            return System.Convert.ChangeType(value, target);
        }
    }
}
